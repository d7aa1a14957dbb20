/*
 * A Border whose element tag is w:bottom, set through the base constructor.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    public class CellBottomBorder : Border
    {
        public CellBottomBorder()
            : base("w:bottom")
        {
        }
    }
}
