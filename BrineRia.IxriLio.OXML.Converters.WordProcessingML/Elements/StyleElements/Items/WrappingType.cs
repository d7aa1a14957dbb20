namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Shape wrapping type.
    /// </summary>
    public enum WrappingType
    {
        /// <summary>
        /// No wrapping for the shape
        /// </summary>
        none,
        /// <summary>
        /// Fit bounding box
        /// </summary>
        square,
        /// <summary>
        /// Wrap following the margins of the shape
        /// </summary>
        through,
        /// <summary>
        /// Wrap as tightly as possible
        /// </summary>
        tight,
        /// <summary>
        /// Text only above and below the shape
        /// </summary>
        topAndBottom
    }
}
