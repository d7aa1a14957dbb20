namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Summary description for CellLeftBorder.
    /// </summary>
    public class CellLeftBorder: Border
    {
		#region Contructors
		/// <summary>
		/// The left border of a table cell.
		/// </summary>
		public CellLeftBorder():base("w:left")
		{}
		#endregion
    }
}
