namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Vertical alignment for the text (with respect to
    /// generated or implicit line).
    /// </summary>
    public enum VerticalAlignmentType
    {
        /// <summary>
        /// Aligned to the baseline
        /// </summary>
        baseline = 1,
        /// <summary>
        /// Aligned to below-baseline
        /// </summary>
        subscript = 2,
        /// <summary>
        /// Aligned above baseline
        /// </summary>
        superscript = 3
    }
}
