/*
 * Compound line styles; dbl is the zero member and the default value.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public enum CompoundLineType
    {
        dbl,
        sng,
        thickThin,
        thinThick,
        tri
    }
}
