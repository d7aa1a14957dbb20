/*
 * Underline styles; none is the zero member and therefore the default value of an unassigned field
 * of this type.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public enum TextUnderLineType
    {
        none,
        sng,
        dbl,
        dash,
        dotted,
        dashHeavy,
        dashLong,
        dashLongHeavy,
        dotDash,
        dotDashHeavy,
        dotDotDash,
        dotDotDashHeavy,
        dottedHeavy,
        heavy,
        wavy,
        wavyDbl,
        wavyHeavy,
        words
    }
}
