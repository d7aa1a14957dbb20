namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Specifies the units of measure that shall be applied when determining
    /// the amount of width a table will occupy in the document.
    /// </summary>
    public enum TableWidthUnit
    {
        /// <summary>
        /// Measurement is automatic and the value of the following "w" attribute shall be ignored.
        /// </summary>
        auto,
        /// <summary>
        /// Width is measured in twips and is distance using value of "w" attribute.
        /// </summary>
        dxa,
        /// <summary>
        /// No width is specified and the value of the following "w" attribute shall be ignored.
        /// </summary>
        nil,
        /// <summary>
        /// Width is measured in 2% of the page width and is distance using value of "w" attribute.
        /// </summary>
        pct
    }
}
