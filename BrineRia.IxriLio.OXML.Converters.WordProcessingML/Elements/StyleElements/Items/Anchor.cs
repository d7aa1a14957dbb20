/*
 * Lists the anchor targets margin, page and text, numbered 0 to 2.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public enum Anchor
    {
        margin,
        page,
        text
    }
}
