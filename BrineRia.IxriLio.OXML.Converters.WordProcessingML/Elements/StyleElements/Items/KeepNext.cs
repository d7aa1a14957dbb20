namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Keeps the paragraph on the page of the next one, w:keepNext.
    /// </summary>
    public class KeepNext : ValueElement<bool>
    {
        public KeepNext() : base("w:keepNext") { }

        public KeepNext(bool val) : this() { Value = val; }
    }
}
