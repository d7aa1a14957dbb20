namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Reference from a section to a footer part, "w:footerReference".
    /// </summary>
    public class FooterReference : HeaderFooterReference
    {
        public FooterReference(HeaderFooterReferenceType type, string relationId)
            : base("w:footerReference", type, relationId)
        {
        }
    }
}
