/*
 * Light rig presets; balanced is the zero member and the default.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public enum RigPresetType
    {
        balanced,
        brightRoom,
        threePt,
        twoPt
    }
}
