/*
 * Declares an empty w:cr element that implements ITextPropertyElement; all of its output comes
 * from the base Element.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    public class CarriageReturn:Element,ITextPropertyElement
    {
        public CarriageReturn():base("w:cr")
        { }
    }
}
