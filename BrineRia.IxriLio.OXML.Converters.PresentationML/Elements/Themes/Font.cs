/*
 * Describes one theme font as an element whose tag depends on the font kind, and writes its
 * script, typeface, pitch-family, charset and panose data as attributes. The constructors fix the
 * tag and the properties fill the attributes. Generate skips the element entirely when there is
 * nothing to write. LatinFont presets the tag to a:latin.
 */
using System;
using System.Linq;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class Font : Element, IFont
    {
        private string _Typeface;
        private string _Script;
        private int? _Charset;
        private int? _PitchFamily;
        private string _Panose;

        /// <summary>
        /// When the base leaves the tag empty, a:font is used as the default; the typed constructor
        /// may overwrite it afterwards.
        /// </summary>
        public Font() : base(System.String.Empty)
        {
            if (String.IsNullOrEmpty(_tagName))
                _tagName = "a:font";
        }
        public Font(FontType type, string typeface, string script) : this()
        {
            // Maps the font kind to its tag; a FontType value outside these four cases keeps the
            // a:font default set by this().
            switch(type)
            {
                case FontType.cs:
                    _tagName = "a:cs";
                    break;
                case FontType.ea:
                    _tagName = "a:ea";
                    break;
                case FontType.font:
                    _tagName = "a:font";
                    break;
                case FontType.latin:
                    _tagName = "a:latin";
                    break;
            }
            _Typeface = typeface;
            _Script = script;
        }

        #region Public Properties
        /// <summary>
        /// Gets or sets the value of the typeface that is to be used in the font rendering process. Typeface is the formatting type that is to be used
        /// </summary>
        public string Typeface
        {
            get { return _Typeface; }
            set { _Typeface = value; }
        }

        /// <summary>
        /// Gets or sets the script for the linguistic ranges that the specific typeface supports. Most prominently this attribute is used for fonts that were created for linguistic ranges that differ from the common western-European set of code points
        /// The values are Arabic, Armenian, Bengali, Burmerse, Cambodian, Cherokee, Ethiopic, Gamez, Georgian, Greek, Gujarati, Gurmukhi, Hebrew, Hindi, Kannada, Khmer, Lao, Malayalam, Mongolian, Oriya, Syriac, Tamil, Telegu, Thai, Tibetan, Vietnamese
        /// </summary>
        public string Script
        {
            get { return _Script; }
            set { _Script = value; }
        }

        /// <summary>
        /// Gets or sets the character set that is used for a particular font
        /// </summary>
        public int Charset
        {
            // Reads 0 when no charset was ever assigned, so callers can't tell an unset charset
            // from an explicit 0.
            get 
            {
                if (_Charset.HasValue)
                    return _Charset.Value;
                return 0;
            }
            set { _Charset = value; }
        }

        /// <summary>
        /// Gets or sets the pitch and family instructions that are to be used in the case that a given font isn't loaded
        /// </summary>
        public int PitchFamily
        {
            // Same rule as Charset: an unset pitch family reads as 0, though Generate only writes
            // pitchFamily when a value was assigned.
            get 
            {
                if (_PitchFamily.HasValue)
                    return _PitchFamily.Value;
                return 0;
            }
            set { _PitchFamily = value; }
        }
        /// <summary>
        /// Gets or sets the panose data of the specified font
        /// </summary>
        public string Panose
        {
            get { return _Panose; }
            set { _Panose = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// To tell the Font object to Generate the DOM of itself
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            // Returns null and adds nothing when the tag is empty or none of typeface, script and
            // panose is set; for example, new LatinFont() with no typeface produces no node.
            if (String.IsNullOrEmpty(_tagName) || (_Typeface == null && _Script == null && _Panose == null))
                return null;

            XmlNode thisNode = base.Generate(parent);

            if (_Script != null)
            {

                XmlUtility.AddAttributeToNode(thisNode, "script" , _Script);
            }
            if (_Typeface != null)
            {
                XmlUtility.AddAttributeToNode(thisNode, "typeface" , _Typeface);
            }

            // Tests the nullable field, not the property, so an explicit 0 is written as
            // pitchFamily="0" while an unset value is left out.
            if (_PitchFamily != null)
            {
                XmlUtility.AddAttributeToNode(thisNode, "pitchFamily" , _PitchFamily.ToString());
            }

            // charset is a signed byte in DrawingML, so 238 is written as -18.
            if (_Charset != null)
            {
                XmlUtility.AddAttributeToNode(thisNode, "charset" , ((sbyte)_Charset.Value).ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            // Panose uses IsNullOrEmpty while typeface and script only test for null, so an empty
            // typeface string is still written as an attribute.
            if (!String.IsNullOrEmpty(_Panose))
            {
                XmlUtility.AddAttributeToNode(thisNode, "panose" , _Panose);
            }

            return thisNode;
        }

        #endregion
    }

    public class LatinFont : Font
    {
        #region Public Constructors

        /// <summary>
        /// Without a typeface this font generates nothing until Typeface is set.
        /// </summary>
        public LatinFont() : base(FontType.latin, null, null) { }
        public LatinFont(string typeface) : base(FontType.latin, typeface, null) { }

        #endregion
    }
}
