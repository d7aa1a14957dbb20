/*
 * Lists the positioning references margin, page and text, numbered 0 to 2.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public enum RelativityType
    {
        margin,
        page,
        text
    }
}
