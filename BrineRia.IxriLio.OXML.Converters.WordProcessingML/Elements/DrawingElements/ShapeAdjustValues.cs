namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// The empty "a:avLst" list of shape adjust values.
    /// </summary>
    public class ShapeAdjustValues : Element
    {
        public ShapeAdjustValues() : base("a:avLst") { }
    }
}
