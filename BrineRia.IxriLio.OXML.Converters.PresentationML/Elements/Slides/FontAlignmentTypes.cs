/*
 * Font alignment choices; auto is the zero member and so the default value.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public enum FontAlignmentTypes
    {
        auto,
        b,
        t,
        ctr,
        baseLine
    }
}
