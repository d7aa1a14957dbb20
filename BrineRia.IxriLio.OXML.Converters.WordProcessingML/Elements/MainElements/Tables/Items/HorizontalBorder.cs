namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// The inside horizontal border, "w:insideH".
    /// </summary>
    public class HorizontalBorder : Border
    {
        public HorizontalBorder()
            : base("w:insideH")
        {
        }
    }
}
