/*
 * Preset 3D camera views: twenty isometric members, including off-axis variants numbered 1 to 4,
 * plus orthographicFront. isometricBottomDown is the zero member and so the default of an
 * unassigned field.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public enum PresetCameraType
    {
        isometricBottomDown,
        isometricBottomUp,
        isometricLeftDown,
        isometricLeftUp,
        isometricOffAxis1Left,
        isometricOffAxis1Right,
        isometricOffAxis1Top,
        isometricOffAxis2Left,
        isometricOffAxis2Right,
        isometricOffAxis2Top,
        isometricOffAxis3Bottom,
        isometricOffAxis3Left,
        isometricOffAxis3Right,
        isometricOffAxis4Bottom,
        isometricOffAxis4Left,
        isometricOffAxis4Right,
        isometricRightDown,
        isometricRightUp,
        isometricTopDown,
        isometricTopUp,
        orthographicFront
    }
}
