/*
 * Holds four text layout flow values as string constants, from "horizontal" to
 * "horizontal-ideographic".
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class TextLayoutFlow
    {
        public const string Horizontal = "horizontal";
        public const string Vertical = "vertical";
        public const string VerticalIdeographic = "vertical-ideographic";
        public const string HorizontalIdeographic = "horizontal-ideographic";
    }
}
