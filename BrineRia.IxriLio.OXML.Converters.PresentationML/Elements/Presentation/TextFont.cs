/*
 * Describes one font entry and writes it as an element whose tag the caller passes in. Generate
 * writes the element only once IsNew is true, adding the typeface, panose, pitchFamily and charset
 * attributes for the values that are set. Assigning TypeFace sets IsNew to true.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Presentation
{
    public class TextFont : Element
    {
        #region Private fields

        private byte? _Panose;
        private byte? _CharSet;
        private byte? _PitchFamily;
        private string _TypeFace;
        public bool IsNew;

        #endregion

        #region Public properties

        /// <summary>
        /// The byte-valued getters read the nullable backing field's Value, so reading one that was
        /// never set throws InvalidOperationException.
        /// </summary>
        public byte Panose
        {
            get { return _Panose.Value; }
            set { _Panose = value; }
        }

        public byte CharSet
        {
            get { return _CharSet.Value; }
            set { _CharSet = value; }
        }

        public byte PitchFamily
        {
            get { return _PitchFamily.Value; }
            set { _PitchFamily = value; }
        }

        public string TypeFace
        {
            get { return _TypeFace; }
            set 
            {
                _TypeFace = value;
                IsNew = true;
            }
        }

        #endregion

        #region Constructors

        public TextFont(string tag)
            : base(tag)
        {
            this.IsNew = false;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Generates the xml node representing this object.
        /// </summary>
        /// <param name="parent">The parent xml node of this node.</param>
        /// <returns></returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode mainNode = null;
            // When IsNew is false (no typeface was assigned), nothing is added to parent and null is
            // returned, so callers must allow for a null result.
            if (IsNew)
            {
                mainNode = base.Generate(parent);

                if (!string.IsNullOrEmpty(this._TypeFace))
                {
                    XmlUtility.AddAttributeToNode(mainNode, "typeface", this._TypeFace);
                }


                if (this._Panose != null)
                {
                    // ToString on a nullable byte gives its decimal text; for example, 2 is
                    // written as 2.
                    XmlUtility.AddAttributeToNode(mainNode, "panose", this._Panose.ToString());
                }

                if (this._PitchFamily != null)
                {
                    XmlUtility.AddAttributeToNode(mainNode, "pitchFamily", this._PitchFamily.ToString());
                }

                // charset is a signed byte in DrawingML, so 238 is written as -18.
                if (this._CharSet != null)
                {
                    XmlUtility.AddAttributeToNode(mainNode, "charset", ((sbyte)this._CharSet.Value).ToString(System.Globalization.CultureInfo.InvariantCulture));
                }

            }
            return mainNode;
        }

        #endregion

    }
}
