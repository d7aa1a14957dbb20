namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Values for the border drawing style.
    /// </summary>
    public enum StrokeDashStyle
    {
        /// <summary>
        /// Continuous stroke
        /// </summary>
        solid,
        /// <summary>
        /// Stroke with short dots
        /// </summary>
        shortdot,
        /// <summary>
        /// Stroke of dash
        /// </summary>
        dash
    }
}
