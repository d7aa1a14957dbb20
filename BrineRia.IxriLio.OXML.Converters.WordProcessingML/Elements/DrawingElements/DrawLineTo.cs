namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// A line-to command within a shape path, "a:lnTo". It is written like MovePathTo, with the
    /// target point as its a:pt child.
    /// </summary>
    public class DrawLineTo : MovePathTo
    {
        public DrawLineTo()
        {
            TagName = "a:lnTo";
        }

        public DrawLineTo(long x, long y)
            : base(x, y)
        {
            TagName = "a:lnTo";
        }
    }
}
