namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Underline type.
    /// </summary>
    public enum UnderLineType
    {
        /// <summary>
        /// One line
        /// </summary>
        SINGLE = 1,
        /// <summary>
        /// Two lines
        /// </summary>
        DOUBLE = 2,
        /// <summary>
        /// Dashed line
        /// </summary>
        DASH = 3,
        /// <summary>
        /// Dotted line
        /// </summary>
        DOTTED = 4
    }
}
