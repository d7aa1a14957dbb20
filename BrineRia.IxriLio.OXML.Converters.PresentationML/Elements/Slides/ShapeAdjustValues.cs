namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    /// <summary>
    /// Represents a collection of values containing adjust values for preset geometry shapes.
    /// </summary>
    public class ShapeAdjustValues : Element
    {
        /// <summary>
        /// Creates an instant
        /// </summary>
        public ShapeAdjustValues()
            : base("a:avLst")
        { }
    }
}
