/*
 * Writes an a:gradFill element; the default theme puts two of them in each of its fill lists.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class GradientFill : Element, IFill
    {
        public GradientFill() : base("a:gradFill")
        {
        }
    }
}
