/*
 * The bullet kind of a paragraph's properties.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public interface IBulletType : IElement
    {
    }
}
