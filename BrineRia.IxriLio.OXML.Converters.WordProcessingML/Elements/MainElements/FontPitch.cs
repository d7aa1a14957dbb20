namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    ///<summary>
    ///Specifies the pitch of the specified font family in the string "ascii", "hAnsi"
    ///or "eastAsia" is not present.
    ///</summary>
    public enum FontPitch
    {
        /// <summary>
        /// Default is zero, the value of an unset FontPitch field.
        /// </summary>
        Default,
        Fixed,
        Variable
    }
}
