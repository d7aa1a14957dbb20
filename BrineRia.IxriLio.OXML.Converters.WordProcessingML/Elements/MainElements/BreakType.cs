namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Specifies the breck types.
    /// </summary>
    public enum BreakType
    {
        /// <summary>
        /// Represents a Column Break.
        /// </summary>
        column,
        /// <summary>
        /// Represents a Page Break.
        /// </summary>
        page,
        /// <summary>
        /// Represents a Text Wrapping.
        /// </summary>
        textWrapping
    }
}
