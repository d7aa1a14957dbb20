/*
 * A table cell border that writes under the a:lnB tag.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items
{
    public class BottomBorderLineProperties : Border
    {
        public BottomBorderLineProperties() : base("a:lnB")
        {
        }
    }
}
