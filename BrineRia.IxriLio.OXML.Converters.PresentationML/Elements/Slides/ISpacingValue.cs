/*
 * A spacing value, in points or as a percentage, held by a spacing element.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public interface ISpacingValue : IElement
    {
    }
}
