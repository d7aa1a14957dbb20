/*
 * Tab stop alignments; Tab writes the member name as algn, with l as the default.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public enum TextTabAlignmentTypes
    {
        l,
        r,
        ctr,
        dec
    }
}
