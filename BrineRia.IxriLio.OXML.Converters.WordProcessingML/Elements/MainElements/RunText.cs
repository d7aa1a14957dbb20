using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Content element run, the most important element,
    /// which hold the actual text to be showen
    /// </summary>
    public class RunText : Element, IRunContent
    {
        string _value;

        /// <summary>
        /// get or set run content value
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public RunText()
            : base("w:t")
        {
            _value = string.Empty;
        }

        public RunText(string value)
            : base("w:t")
        {
            _value = value;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode xnValue = null;
            // Null and empty text write no w:t. The default constructor's empty string therefore
            // writes nothing until Value is set.
            if (!string.IsNullOrEmpty(_value))
            {
                xnValue = base.Generate(parent);
                // xml:space="preserve" keeps leading, trailing and repeated spaces, which
                // consumers may otherwise collapse.
                XmlUtility.AddAttributeToNode(xnValue, "xml:space", "preserve");
                // InnerText escapes markup characters such as < and & on its own.
                xnValue.InnerText = XmlUtility.removeInvalidXmlCharacters(_value);
            }
            return xnValue;
        }
    }
}
