namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Style of the border line.
    /// </summary>
    public enum StrokeLineStyle
    {
        /// <summary>
        /// Simple line
        /// </summary>
        single,
        /// <summary>
        /// Thin line, but double the other border lines count
        /// </summary>
        thinThin
    }
}
