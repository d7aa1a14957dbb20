namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Specifies the tab leader (the grphic element between the 
    /// two text parts it is between).
    /// </summary>
    public enum TabLeader
    {
        /// <summary>
        /// No leader element between text parts
        /// </summary>
        none = 0,
        /// <summary>
        /// Leader is a dot.
        /// </summary>
        dot = 1,
        /// <summary>
        /// Leader is a hyphen
        /// </summary>
        hyphen = 2,
        /// <summary>
        /// Leader is an underscore
        /// </summary>
        underscore = 3,
        /// <summary>
        /// Leader is a heavy underscore
        /// </summary>
        heavy = 4
    }
}
