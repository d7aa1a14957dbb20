namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// Superscript or subscript of a font; written in lower case.
    /// </summary>
    public enum VerticalAlignmentType
    {
        Baseline,
        Superscript,
        Subscript
    }
}
