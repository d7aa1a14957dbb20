namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Text alignment type (in the line).
    /// </summary>
    public enum TextAlignmentType
    {
        /// <summary>
        /// Automatic alignment
        /// </summary>
        auto = 0,
        /// <summary>
        /// Align to text basedline
        /// </summary>
        baseline = 1,
        /// <summary>
        /// Align to the bottom
        /// </summary>
        bottom = 2,
        /// <summary>
        /// Align to the center
        /// </summary>
        center = 3,
        /// <summary>
        /// Align to the top
        /// </summary>
        top = 4
    }
}
