/*
 * Writes an a:themeElements element holding the colour, font and format schemes, in that order,
 * skipping any that is null.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class ThemeElements : Element
    {
        private ColorScheme _ColorScheme;

        public ColorScheme ColorScheme
        {
            get { return _ColorScheme; }
            set { _ColorScheme = value; }
        }

        private FontScheme _FontScheme;

        public FontScheme FontScheme
        {
            get { return _FontScheme; }
            set { _FontScheme = value; }
        }

        private FormatScheme _FormatScheme;

        public FormatScheme FormatScheme
        {
            get { return _FormatScheme; }
            set { _FormatScheme = value; }
        }

        public ThemeElements()
            : base("a:themeElements")
        { }


        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode tagNode = null;
            // If all three schemes are null, no node is added and null is returned.
            if (_ColorScheme != null || _FontScheme != null || _FormatScheme != null)
            {
                tagNode = base.Generate(parent);

                if (_ColorScheme != null)
                {
                    _ColorScheme.Generate(tagNode);
                }
                if (_FontScheme != null)
                {
                    _FontScheme.Generate(tagNode);
                }
                if (_FormatScheme != null)
                {
                    _FormatScheme.Generate(tagNode);
                }
            }
            return tagNode;
        }
    }
}
