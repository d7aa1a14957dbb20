/*
 * An empty a:noFill element used as an IFill to mark that no fill is drawn.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class NoFill : Element, IFill
    {
        public NoFill() : base("a:noFill") { }
    }
}
