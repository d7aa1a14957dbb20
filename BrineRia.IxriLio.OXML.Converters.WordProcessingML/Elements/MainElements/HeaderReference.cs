namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Reference from a section to a header part, "w:headerReference".
    /// </summary>
    public class HeaderReference : HeaderFooterReference
    {
        public HeaderReference(HeaderFooterReferenceType type, string relationId)
            : base("w:headerReference", type, relationId)
        {
        }
    }
}
