namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Default is zero, so an unset field of this type refers to the default header or footer.
    /// </summary>
    public enum HeaderFooterReferenceType
    {
        ///<summary>
        ///This start a new Header or Footer which will represents the "Default" header in the document.  
        ///</summary> 
        Default,
        ///<summary>
        ///This start a new Header or Footer which will represents the "Even" header in the document.
        ///</summary>
        even,
        ///<summary>
        ///This start a new Header or Footer which will represents the "Fist" header in the document.
        ///</summary> 
        first
    } ;
}
