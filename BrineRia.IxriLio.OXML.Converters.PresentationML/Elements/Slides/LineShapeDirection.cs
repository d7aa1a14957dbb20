/*
 * Orientation of a line shape: vertical or horizontal.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public enum LineShapeDirection
    {
        vertical,
        horizontal
    }
}
