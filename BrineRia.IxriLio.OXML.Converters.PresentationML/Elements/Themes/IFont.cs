/*
 * A font element held in a major or minor font category.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public interface IFont : IElement
    {
    }
}
