/*
 * Lists the fill kinds solid, gradient, gradientradial, tile, pattern and frame.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public enum FillType
    {
        solid,
        gradient,
        gradientradial,
        tile,
        pattern,
        frame
    }
}
