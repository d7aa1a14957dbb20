/*
 * Anchor choices; CellProperties writes the chosen member name as anchor and reports t when unset.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public enum TextAnchoringType
    {
        t,
        ctr,
        b,
        dist,
        just
    }
}
