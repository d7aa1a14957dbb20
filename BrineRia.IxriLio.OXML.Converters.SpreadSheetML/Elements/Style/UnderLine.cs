namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// The u element: present, the font is underlined (single line).
    /// </summary>
    public class UnderLine : FontFlag
    {
        public UnderLine()
            : base("u")
        {
        }
    }
}
