/*
 * Slide kinds; PresentationMLNormalSlide passes NormalSlide to its base constructor.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities
{
    public enum SlideType
    {
        NormalSlide,
        MasterSlide
    }
}
