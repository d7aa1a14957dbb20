namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// Vertical alignment of a cell; the names are written as they stand.
    /// </summary>
    public enum VerticalAlignmentEnum
    {
        top,
        center,
        bottom,
        justify,
        distributed
    }
}
