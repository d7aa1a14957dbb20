/*
 * Writes a solid fill containing one color child. Unless a color is passed in or assigned, the
 * fill uses a scheme color built from "bg1". The color must not be null, because Generate writes
 * it without a check.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class SolidFill : Element, IFill
    {
        public SolidFill() : base("a:solidFill")
        {
        }

        public SolidFill(Color color) : this()
        {
            _Color = color;
        }

        private Color _Color = new SchemeColor("bg1", 0);
        public Color Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        public override XmlNode Generate( XmlNode parent )
        {
            XmlNode _node = base.Generate( parent );

            _Color.Generate( _node );

            return _node;
        }
    }
}
