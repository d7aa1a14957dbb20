namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Horizontal Alignment, if the cell doesn't take the full space
    /// of the cell.
    /// </summary>
    public enum HorizontalAlignmentType
    {
        /// <summary>
        /// Specifies alignment to left (for western text).
        /// </summary>
        left,
        /// <summary>
        /// Specifies text to flow centered within each individual line of text.
        /// </summary>
        center,
        /// <summary>
        /// Specifies alignment to right (for western text).
        /// </summary>
        right,
        /// <summary>
        /// Specifies that whitespace at the end of each line is transferred as specified by Microsoft custom consumer to easten scripts.
        /// </summary>
        both,
        /// <summary>
        /// Specifies that this is a medium kashida table.
        /// </summary>
        mediumKashida,
        /// <summary>
        /// Specifies that text be stretched to fill the whole line.
        /// </summary>
        distribute,
        /// <summary>
        /// Specifies that the text shall be stretched using tab stops to fill the whole line.
        /// </summary>
        numTab,
        /// <summary>
        /// Specifies that the whitespace at the end of the paragraph shall be treated as the highest priority for kashida justification.
        /// </summary>
        highKashida,
        /// <summary>
        /// Specifies that the whitespace at the end of the paragraph shall be treated as the lowest priority for kashida justification.
        /// </summary>
        lowKashida,
        /// <summary>
        /// Specifies that trailing character in a line is spread out with some extra space if that last character stands alone in the last line.
        /// </summary>
        thaiDistribute
    }
}
