/*
 * Writes an a:buClr element that wraps a theme colour. The alias makes Color refer to the theme
 * colour type rather than System.Drawing.Color.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using Color=BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes.Color;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class BulletColor : Element
    {
        #region private members

        private Color _BuColor = null;
        #endregion

        #region public access methods
        public BulletColor()
            : base("a:buClr")
        {

        }

        public Color Color
        {
            get { return _BuColor; }
            set { _BuColor = value; }
        }
        #endregion

        public override XmlNode Generate(XmlNode parent)
        {
            // With no colour assigned, the a:buClr element is still written, but empty.
            XmlNode tagNode = base.Generate(parent);

            if (_BuColor != null)
            {
                _BuColor.Generate(tagNode);
            }
            return tagNode;
        }
    }
}
