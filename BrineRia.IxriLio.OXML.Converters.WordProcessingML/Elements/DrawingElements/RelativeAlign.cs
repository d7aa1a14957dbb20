namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// Specifies the position of an anchored drawing object.
    /// </summary>
    public enum RelativeAlign
    {
        /// <summary>
        /// Centers the drawing object or element over the parent using specified positioning anchors at the time of the layout.
        /// </summary>
        center,
        /// <summary>
        /// Specifies to align the drawing object or element to the left side of the parent element using specified positioning anchors at the time of layout.
        /// </summary>
        left,
        /// <summary>
        /// Specifies to align the drawing object or element to the right side of the parent element using specified positioning anchors at the time of layout.
        /// </summary>
        right,
        /// <summary>
        /// Specifies to align the drawing object or element to the inside behind the parent element using specified positioning anchors at the time of layout.
        /// </summary>
        inside,
        /// <summary>
        /// Specifies to align the drawing object or element to the outside behind the parent element using specified positioning anchors at the time of layout.
        /// </summary>
        outside
    }

}
