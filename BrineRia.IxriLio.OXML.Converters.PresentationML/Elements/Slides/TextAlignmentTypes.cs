/*
 * Paragraph alignments are numbered from 1, so the enum's default value 0 names no member.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public enum TextAlignmentTypes
    {
        l = 1,
        ctr = 2,
        r = 3,
        just = 4,
        dist = 5,
        justLow = 6,
        thaiDist = 7
    }
}
