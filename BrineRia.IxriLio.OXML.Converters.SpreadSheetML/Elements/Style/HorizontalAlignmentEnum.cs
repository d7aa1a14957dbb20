namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// Horizontal alignment of a cell; the names are written as they stand.
    /// </summary>
    public enum HorizontalAlignmentEnum
    {
        general,
        left,
        center,
        right,
        fill,
        justify,
        centerContinuous,
        distributed
    }
}
