namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Vertical alignment of characters in a line, w:textAlignment.
    /// </summary>
    public class TextAlignment : ValueElement<TextAlignmentType>
    {
        public TextAlignment() : base("w:textAlignment") { }

        public TextAlignment(TextAlignmentType val) : this() { Value = val; }
    }
}
