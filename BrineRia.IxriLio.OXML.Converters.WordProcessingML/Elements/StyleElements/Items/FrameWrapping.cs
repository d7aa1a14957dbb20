namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Specifies whether text shall wrap around a framed paragraph object.
    /// </summary>
    public enum FrameWrapping
    {
        /// <summary>
        /// Text shall wrap around the rectangular frame.
        /// </summary>
        none = 0,
        /// <summary>
        /// Text shall flow around the framed object, but text shall not be put on either side of the object 
        /// even if there is enough space for it to fit there.
        /// </summary>
        through = 1,
        /// <summary>
        /// Text shall not flow above or below the framed object, but text shall fit to the left or right sides of the object.
        /// </summary>
        tight = 7,
        /// <summary>
        /// Text shall be wrapped using the Microsoft Word default framing behavior.
        /// </summary>
        Auto = 15
    }
}
