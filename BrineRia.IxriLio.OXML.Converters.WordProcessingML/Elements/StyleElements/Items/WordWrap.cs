namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Allows a line break inside a word, w:wordWrap.
    /// </summary>
    public class WordWrap : ValueElement<bool>
    {
        public WordWrap() : base("w:wordWrap") { }

        public WordWrap(bool val) : this() { Value = val; }
    }
}
