namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// Character sets of a font. Invalid means none is chosen.
    /// </summary>
    public enum CharSetValues
    {
        Invalid,
        ANSI,
        Default,
        Symbol,
        Macintosh,
        JIS,
        Hangul,
        Johab,
        GB2312,
        ChineseBigFive,
        Greek,
        Turkish,
        Vietnamese,
        Hebrew,
        Arabic,
        Baltic,
        Russian,
        Thai,
        EasternEuropean,
        OEM
    }
}
