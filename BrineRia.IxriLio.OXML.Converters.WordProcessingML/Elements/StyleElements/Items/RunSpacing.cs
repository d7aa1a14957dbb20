namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Character spacing in twips, w:spacing inside w:rPr; negative values condense.
    /// </summary>
    public class RunSpacing : ValueElement<long>
    {
        public RunSpacing() : base("w:spacing") { }

        public RunSpacing(long val) : this() { Value = val; }
    }
}
