/*
 * An element that stands in a slide's shape tree: shape, picture, connector or graphic frame.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public interface IShapeTreeContent : IElement
    {
    }
}
