/*
 * Lists the wrap sides bothSides, largest, left and right, numbered 0 to 3.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public enum WrapText
    {
        bothSides,
        largest,
        left,
        right
    }
}
