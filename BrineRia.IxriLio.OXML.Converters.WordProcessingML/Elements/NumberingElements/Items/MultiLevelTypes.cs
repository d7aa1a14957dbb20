namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items
{
    /// <summary>
    /// The value attribute determines the exact multilevel list behavior and is identified by one of the following values.
    /// </summary>
    public enum MultiLevelTypes
    {
        /// <summary>
        /// hybridMultilevel is zero, the value of an unset field of this type.
        /// </summary>
        hybridMultilevel,
        multilevel,
        singleLevel
    }
}
