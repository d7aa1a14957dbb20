/*
 * Writes the empty p:cNvCxnSpPr element of a connector shape.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class NonVisualConnectorShapeDrawingProp : Element
    {
        public NonVisualConnectorShapeDrawingProp() : base("p:cNvCxnSpPr")
        {
        }
    }
}
