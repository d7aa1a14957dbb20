/*
 * Writes an a:buFont element that names the font used for bullets; the typeface and pitchFamily
 * attributes are each added only when set.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class BulletFont : Element
    {
        #region Members

        private string _Typeface;
        private int? _PitchFamily;
        private int? _Charset;

        #endregion

        #region Constructors


        public BulletFont()
            : base("a:buFont")
        {
        }

        public BulletFont(string newTypeFace)
            : this()
        {
            this._Typeface = newTypeFace;
        }

        #endregion

        #region Properties

        public string Typeface
        {
            get { return _Typeface; }
            set { _Typeface = value; }
        }

        public int PitchFamily
        {
            // Throws InvalidOperationException when read before assignment, and the Charset getter
            // does the same.
            get { return _PitchFamily.Value; }
            set { _PitchFamily = value; }
        }

        public int Charset
        {
            get { return _Charset.Value; }
            set { _Charset = value; }
        }

        #endregion

        #region Public Methods

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);

            // An empty typeface is treated like a null one and omitted, so new BulletFont("")
            // yields a bare a:buFont.
            if (!string.IsNullOrEmpty(_Typeface))
            {
                XmlUtility.AddAttributeToNode(node, "typeface", _Typeface);
            }

            if (_PitchFamily != null)
            {
                XmlUtility.AddAttributeToNode(node, "pitchFamily", _PitchFamily.ToString());
            }

            return node;

        }

        #endregion

    }
}
