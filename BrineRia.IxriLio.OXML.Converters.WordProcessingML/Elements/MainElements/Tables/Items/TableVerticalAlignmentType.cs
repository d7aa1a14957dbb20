namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Vertical alignment of a cell.
    /// </summary>
    public enum TableVerticalAlignmentType
    {
        /// <summary>
        /// The content of the cell shall be top aligned.
        /// </summary>
        top = 0,
        /// <summary>
        /// The content of the cell shall be vertically centered if the cell has fewer lines than some other cell in the row.
        /// </summary>
        center = 1,
        /// <summary>
        /// The content of the cell shall be stretched out to fill the entire height of the cell.
        /// </summary>
        both = 3,
        /// <summary>
        /// The content of the cell shall be bottom aligned.
        /// </summary>
        bottom = 2
    }
}
