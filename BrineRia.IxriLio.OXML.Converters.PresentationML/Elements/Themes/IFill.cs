/*
 * A fill element (solid, gradient or none) held in fill lists, backgrounds and run properties.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public interface IFill : IElement
    {
    }
}
