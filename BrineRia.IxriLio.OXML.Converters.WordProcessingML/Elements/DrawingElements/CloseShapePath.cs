namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// The empty "a:close" command that closes a shape path.
    /// </summary>
    public class CloseShapePath : Element
    {
        public CloseShapePath() : base("a:close") { }
    }
}
