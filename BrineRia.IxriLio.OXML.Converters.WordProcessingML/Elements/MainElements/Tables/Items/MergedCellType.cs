namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Merged Cell type.
    /// </summary>
    public enum MergedCellType
    {
        /// <summary>
        /// Specifies that this cell is a continuation of a previous cell's vertical merge.
        /// </summary>
        Continue,
        /// <summary>
        /// Display the vertical merging of cells.
        /// <para>NOTE: When merging cells vertically, the table layout will display the merged
        /// cells rectangular, but if one cells contains less content than the other 
        /// cells, that cell will have a border missing.</para>
        /// <para>To correctly set a table with vertical merged cells, each column shall have the same width in each row.</para>
        /// </summary>
        Restart
    }
}
