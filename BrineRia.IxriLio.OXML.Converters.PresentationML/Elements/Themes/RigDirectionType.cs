/*
 * Light rig directions from b to tr; b is the zero member and the default.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public enum RigDirectionType
    {
        b,
        bl,
        br,
        l,
        r,
        t,
        tl,
        tr
    }
}
