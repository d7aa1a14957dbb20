/*
 * Theme colour references: six accents, dk1, dk2, lt1, lt2, hlink and folHlink; accent1 is the
 * zero member and the default.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public enum ThemeColorReference
    {
        accent1,
        accent2,
        accent3,
        accent4,
        accent5,
        accent6,
        dk1,
        dk2,
        folHlink,
        hlink,
        lt1,
        lt2
    }
}
