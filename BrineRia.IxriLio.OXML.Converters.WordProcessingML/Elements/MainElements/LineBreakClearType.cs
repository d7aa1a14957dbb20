namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Specifies where following text will continue after a break.
    /// </summary>
    public enum LineBreakClearType
    {
        /// <summary>
        /// Text after the break shall continue on the next line..
        /// </summary>
        all,
        /// <summary>
        /// Text after the break shall continue on the next available line which is clear of floating items on the left margin.
        /// </summary>
        left,
        /// <summary>
        /// Text after the break shall continue after the line.
        /// </summary>
        none
    }
}
