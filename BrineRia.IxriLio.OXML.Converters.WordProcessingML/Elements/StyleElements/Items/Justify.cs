namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Paragraph justification, w:jc, written by the JustifyType member name.
    /// </summary>
    public class Justify : ValueElement<JustifyType>
    {
        public Justify() : base("w:jc") { }

        public Justify(JustifyType val) : this() { Value = val; }
    }
}
