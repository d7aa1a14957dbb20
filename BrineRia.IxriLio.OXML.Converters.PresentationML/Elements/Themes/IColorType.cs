/*
 * A color element such as a:srgbClr, a:schemeClr or a:sysClr.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public interface IColorType : IElement
    {
    }
}
