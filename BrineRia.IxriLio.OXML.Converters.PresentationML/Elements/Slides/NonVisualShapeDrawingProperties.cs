/*
 * Writes an empty p:cNvSpPr element and returns it.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class NonVisualShapeDrawingProperties:Element
    {
        public NonVisualShapeDrawingProperties():base("p:cNvSpPr")
        { }

        public override XmlNode Generate(XmlNode parent)
        {
            return base.Generate(parent);
        }
    }
}
