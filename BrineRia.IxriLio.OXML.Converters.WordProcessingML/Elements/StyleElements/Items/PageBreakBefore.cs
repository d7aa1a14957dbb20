namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Starts the paragraph on a new page, w:pageBreakBefore.
    /// </summary>
    public class PageBreakBefore : ValueElement<bool>
    {
        public PageBreakBefore() : base("w:pageBreakBefore") { }

        public PageBreakBefore(bool val) : this() { Value = val; }
    }
}
