namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Raises (positive) or lowers (negative) the text, in half-points, w:position.
    /// </summary>
    public class VerticalPosition : ValueElement<int>
    {
        public VerticalPosition() : base("w:position") { }

        public VerticalPosition(int val) : this() { Value = val; }
    }
}
