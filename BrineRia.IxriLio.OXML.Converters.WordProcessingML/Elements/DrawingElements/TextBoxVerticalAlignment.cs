/*
 * Lists the text box vertical alignments top, center and bottom, numbered 0 to 2.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public enum TextBoxVerticalAlignment
    {
        top,
        center,
        bottom
    }
}
