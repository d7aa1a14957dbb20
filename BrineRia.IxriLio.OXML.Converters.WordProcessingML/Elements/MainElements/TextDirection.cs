namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Specifies the text layout mode that is used to lay out the characters in a Pargraph.
    /// </summary>
    public enum TextDirection
    {
        /// <summary>
        /// Specifies that the text shall flow from the bottom of the line to the top of the page.
        /// </summary>
        BTLR = 0,
        /// <summary>
        /// Specifies that text shall flow from the left of the line towards the right of the page.
        /// </summary>
        LRTB = 1,
        /// <summary>
        /// Specifies that text shall flow from the left of the line towards the right of the page (vertical East Asian layout variant).
        /// </summary>
        LRTBV = 7,
        /// <summary>
        /// Specifies that the TBRL text direction but with west-to-east (default language-mode) layout in the individual line rows.
        /// </summary>
        TBLRV = 6,
        /// <summary>
        /// Specifies that text flows from right of the line towards the left of the page.
        /// </summary>
        TBRL = 2,
        /// <summary>
        /// Specifies that the TBRL text direction but with Chinese Traditional Western layout in the individual line rows.
        /// </summary>
        TBRLV = 5,

        /// <summary>
        /// Specifies that text flows vertically from right of the line towards the left of the page
        /// but with mixed Japanese/South East Asian in the individual line rows.
        /// </summary>
        JAPAN = 4
    }
}
