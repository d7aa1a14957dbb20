/*
 * Writes an a:normAutofit element: the text is shrunk to fit its shape.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class NormAutoFit : Element
    {
        public NormAutoFit() : base("a:normAutofit")
        {
        }
    }
}
