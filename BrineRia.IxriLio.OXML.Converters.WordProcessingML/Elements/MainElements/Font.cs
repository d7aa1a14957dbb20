/*
 * Writes one font-table entry: the name as w:name, then each optional setting that was assigned.
 * The settings are held in nullable fields, so an unset one leaves its child out.
 */
using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// A font of the font table, "w:font", with its optional character set, family and pitch.
    /// </summary>
    public class Font : Element
    {
        private string _fontName;
        private CharSetValues? _charSet;
        private FontFamily? _family;
        private FontPitch? _pitch;

        public Font()
            : base("w:font")
        {
        }

        public string FontName
        {
            get { return _fontName; }
            set { _fontName = value; }
        }

        /// <summary>
        /// Reading CharSet, Family or Pitch before it was set throws InvalidOperationException,
        /// because the getter reads Value of an empty nullable.
        /// </summary>
        public CharSetValues CharSet
        {
            get { return _charSet.Value; }
            set { _charSet = value; }
        }

        public FontFamily Family
        {
            get { return _family.Value; }
            set { _family = value; }
        }

        public FontPitch Pitch
        {
            get { return _pitch.Value; }
            set { _pitch = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "w:name", _fontName);
            // Children in schema order: charset, family, pitch.
            if (_charSet.HasValue)
            {
                XmlNode charset = XmlUtility.AddChildToNode(node, "w:charset");
                // The enum's numeric value is written as upper-case hexadecimal with at least two
                // digits, e.g. 186 gives "BA" and 0 gives "00".
                XmlUtility.AddAttributeToNode(charset, "w:val", ((int)_charSet.Value).ToString("X2", CultureInfo.InvariantCulture));
            }
            if (_family.HasValue)
            {
                XmlNode family = XmlUtility.AddChildToNode(node, "w:family");
                // Family and pitch write the enum member's name lower-cased with the invariant
                // culture, so the result does not depend on the current culture's casing rules.
                XmlUtility.AddAttributeToNode(family, "w:val", _family.Value.ToString().ToLower(CultureInfo.InvariantCulture));
            }
            if (_pitch.HasValue)
            {
                XmlNode pitch = XmlUtility.AddChildToNode(node, "w:pitch");
                XmlUtility.AddAttributeToNode(pitch, "w:val", _pitch.Value.ToString().ToLower(CultureInfo.InvariantCulture));
            }
            return node;
        }
    }
}
