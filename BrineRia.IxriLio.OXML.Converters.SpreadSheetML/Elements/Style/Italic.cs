namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// The i element: present, the font is italic.
    /// </summary>
    public class Italic : FontFlag
    {
        public Italic()
            : base("i")
        {
        }
    }
}
