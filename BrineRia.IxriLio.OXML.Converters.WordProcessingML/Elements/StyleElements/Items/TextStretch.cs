namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Horizontal text scale in percent, w:w; 100 is normal width.
    /// </summary>
    public class TextStretch : ValueElement<int>
    {
        public TextStretch() : base("w:w") { }

        public TextStretch(int val) : this() { Value = val; }
    }
}
