namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// Specifies a container that the referenced drawing object element is anchored to.
    /// </summary>
    public enum RelativeFrom
    {
        /// <summary>
        /// Specifies that the element be anchored relative to the current page margins.
        /// </summary>
        margin,
        /// <summary>
        /// Specifies that the element be anchored relative to the edges of the current page.
        /// </summary>
        page,
        /// <summary>
        /// Specifies that the element be anchored relative to the currently active paragraph.
        /// </summary>
        paragraph,
        /// <summary>
        /// Specifies that the element be anchored relative to the currently active column.
        /// </summary>
        column
    }
}
