/*
 * The six preset geometries defined here, from cube to rect.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public enum PresetShapeType
    {
        cube,
        diamond,
        downArrow,
        ellipse,
        line,
        rect
    }
}
