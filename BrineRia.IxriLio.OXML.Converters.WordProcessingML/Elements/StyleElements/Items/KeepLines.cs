namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Keeps all lines of the paragraph on one page, w:keepLines.
    /// </summary>
    public class KeepLines : ValueElement<bool>
    {
        public KeepLines() : base("w:keepLines") { }

        public KeepLines(bool val) : this() { Value = val; }
    }
}
