namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Enumeration for the possible alternatives of the shape wrapping
    /// </summary>
    public enum ShapeWrappingSide
    {
        /// <summary>
        /// Show wrapping on both sides
        /// </summary>
        both,
        /// <summary>
        /// Show the largest portion in wrapping
        /// </summary>
        largest,
        /// <summary>
        /// Show the portion on the left
        /// </summary>
        left,
        /// <summary>
        /// Show the portion on the right
        /// </summary>
        right
    }
}
