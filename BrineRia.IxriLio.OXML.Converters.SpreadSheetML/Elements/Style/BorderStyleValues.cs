namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// Line style of a border side; the names are written as they stand.
    /// </summary>
    public enum BorderStyleValues
    {
        none,
        thin,
        medium,
        dashed,
        dotted,
        thick,
        @double,
        hair
    }
}
