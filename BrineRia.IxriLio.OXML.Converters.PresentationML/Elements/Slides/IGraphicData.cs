/*
 * An element inside a graphic frame that also reports a content URI string.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public interface IGraphicData : IElement
    {
        string ContentUri { get; }
    }
}
