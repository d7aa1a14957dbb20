using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Represents a form input in a w:p.
    /// </summary>
    public class InputLineBegin : Element
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public InputLineBegin()
            : base("w:r")
        {
        }

        /// <summary>
        /// A unique name of the bookmark.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// The maximum allowable input length for a text form field. If the text 
        /// specified by the user exceeds this value, the text form field shall truncate this value.
        /// </summary>
        public int MaxLength
        {
            get { return _MaxLength; }
            set { _MaxLength = value; }
        }

        /// <summary>
        /// Each generator below but GenerateBody creates its own run element from the base tag w:r.
        /// </summary>
        private XmlNode GenerateBegin(XmlNode parent)
        {
            XmlNode runNode = base.Generate(parent);

            XmlNode begin = XmlUtility.CreateNode(runNode, "w:fldChar");
            XmlUtility.AddAttributeToNode(begin, "w:fldCharType", "begin");
            // The form-field data goes inside the begin field character.
            GenerateBody(begin);
            runNode.AppendChild(begin);

            return runNode;
        }

        private XmlNode GenerateFormObject(XmlNode parent)
        {
            XmlNode runNode = base.Generate(parent);

            XmlNode formObject = XmlUtility.CreateNode(runNode, "w:instrText");

            XmlUtility.AddAttributeToNode(formObject, "xml:space", "preserve");
            formObject.InnerText = "FORMTEXT";

            runNode.AppendChild(formObject);

            return runNode;
        }

        private XmlNode GenerateFldChar(XmlNode parent)
        {
            XmlNode runNode = base.Generate(parent);

            XmlNode fldChar = XmlUtility.CreateNode(runNode, "w:fldChar");
            XmlUtility.AddAttributeToNode(fldChar, "w:fldCharType", "separate");
            runNode.AppendChild(fldChar);

            return runNode;
        }

        private XmlNode GenerateBody(XmlNode parent)
        {
            // parent is the begin field character (w:fldChar).
            XmlNode runNode = parent;

            XmlNode body = XmlUtility.CreateNode(runNode, "w:ffData");

            XmlNode name = XmlUtility.AddChildToNode(body, "w:name");
            XmlUtility.AddAttributeToNode(name, "w:val", this.Name);

            XmlUtility.AddChildToNode(body, "w:enabled");

            XmlNode textInput = XmlUtility.AddChildToNode(body, "w:textInput");

            // Unlimited defaults to true, so w:maxLength is written only after it is set to false.
            // Otherwise MaxLength is ignored.
            if (!Unlimited)
            {
                XmlNode maxLength = XmlUtility.AddChildToNode(textInput, "w:maxLength");
                XmlUtility.AddAttributeToNode(maxLength, "w:val", this.MaxLength.ToString());
            }

            body.AppendChild(textInput);
            runNode.AppendChild(body);

            return runNode;
        }

        /// <summary>
        /// See <see cref="Elements.Element"/>
        /// </summary>
        /// <param name="parent">Parent element to append this element to.</param>
        /// <returns>Returns the generated element as an XmlNode.</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // Each call appends a separate w:r to parent, in this order: the base run, fldChar
            // begin holding the form data, the FORMTEXT instruction, fldChar separate. The begin,
            // instruction and separate parts must keep this order. Only the last run is returned.
            base.Generate(parent);
            GenerateBegin(parent);
            GenerateFormObject(parent);
            return GenerateFldChar(parent);
        }

        /// <summary>
        /// This public field is read by GenerateBody. True means no length limit is written.
        /// </summary>
        public bool Unlimited = true;

        private string _Name;
        private int _MaxLength;
    }
}
