namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// How an anchored object moves and sizes with its cells; the names are written as they stand.
    /// </summary>
    public enum EditAs
    {
        twoCell,
        oneCell,
        absolute
    }
}
