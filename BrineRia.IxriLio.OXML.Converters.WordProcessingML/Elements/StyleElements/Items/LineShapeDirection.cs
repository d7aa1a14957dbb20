/*
 * Lists the line shape directions: vertical, which is 0, and horizontal, which is 1.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public enum LineShapeDirection
    {
        vertical,
        horizontal
    }
}
