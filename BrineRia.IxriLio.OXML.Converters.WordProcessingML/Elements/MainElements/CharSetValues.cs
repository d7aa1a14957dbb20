namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Specifies the character set of the font to be used to format and display characters in the document.
    /// </summary>
    public enum CharSetValues
    {
        /// <summary>
        /// The values are explicit and non-contiguous. A new member without a value would follow
        /// its predecessor, so one added after OEM would be 256.
        /// </summary>
        ANSI = 0,
        Default = 1,
        Symbol = 2,
        Invalid = 3,
        Macintosh = 77,
        JIS = 128,
        Hangul = 129,
        Johab = 130,
        GB2312 = 134,
        ChineseBigFive = 136,
        Greek = 161,
        Turkish = 162,
        Vietnamese = 163,
        Hebrew = 177,
        Arabic = 178,
        Baltic = 186,
        Russian = 204,
        Thai = 222,
        EasternEuropean = 238,
        OEM = 255
    } ;
}
