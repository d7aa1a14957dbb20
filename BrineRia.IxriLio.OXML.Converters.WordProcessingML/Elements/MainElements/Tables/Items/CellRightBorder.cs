/*
 * Border subclass that emits the w:right tag; all attribute logic lives in Border.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    public class CellRightBorder:Border
    {
		#region Contructors
		public CellRightBorder():base("w:right")
		{}
		#endregion
    }
}
