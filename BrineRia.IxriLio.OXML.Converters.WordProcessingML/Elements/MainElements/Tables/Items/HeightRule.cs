namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Specifies how the height shall be interpreted.
    /// </summary>
    public enum HeightRule
    {
        /// <summary>
        /// Row height is automatically determined by the row's contents and may grow as the content grows.
        /// <para>NOTE: The default value that shall be assigned if this attribute is omitted is "auto".</para>
        /// </summary>
        auto,
        /// <summary>
        /// Height shall be exactly as specified by the parent element.
        /// <para>If the height is smaller than needed to display the content it shall be clipped.</para>
        /// </summary>
        exact,
        /// <summary>
        /// Height must be equal to or greater than the value specified by the parent element.
        /// <para>NOTE: This is the default interpretation when the rule is "auto".</para>
        /// </summary>
        atLeast
    }
}
