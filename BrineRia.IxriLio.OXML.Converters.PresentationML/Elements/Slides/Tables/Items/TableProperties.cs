/*
 * Writes the a:tblPr element that opens a table.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items
{
    public class TableProperties : Element
    {
        public TableProperties() : base("a:tblPr")
        {
        }
    }
}
