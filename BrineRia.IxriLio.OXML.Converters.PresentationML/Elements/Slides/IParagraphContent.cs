/*
 * An element that stands in a paragraph: a text run or a line break.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public interface IParagraphContent : IElement
    {
    }
}
