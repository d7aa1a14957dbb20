namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// landscape is zero, so an unset orientation field reads as landscape, not portrait.
    /// </summary>
    public enum PageOrientationType
    {
        ///<summary>
        ///Landscape mean that the sheet size is 11x8.5 and the width is greater than the height.
        ///e.g.- w:pgSz="15840" w:h="12240".
        ///</summary>
        landscape,
        ///<summary>
        /// Portrait mean that the sheet size is 8.5x11 and the height is greater than the width.
        ///e.g.- w:pgSz="12240" w:h="15840".
        ///</summary>
        portrait
    } ;
}
