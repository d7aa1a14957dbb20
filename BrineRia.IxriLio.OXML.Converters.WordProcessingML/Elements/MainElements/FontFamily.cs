namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    ///<summary>
    ///Specifies the font in which to choose if the specified font in the string "cs", "ascii", "hAnsi"
    ///or "eastAsia" is not present.
    ///</summary>
    public enum FontFamily
    {
        /// <summary>
        /// Auto is zero, so an unset FontFamily field reads as Auto.
        /// </summary>
        Auto,
        Roman,
        Swiss,
        Modern,
        Script,
        Decorative
    } ;
}
