/*
 * Writes an empty a:spAutoFit element and returns it.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class ShapeAutoFit : Element
    {
        public ShapeAutoFit()
            : base("a:spAutoFit")
        { }

        public override XmlNode Generate(XmlNode parent)
        {
            return base.Generate(parent);
        }
    }
}
