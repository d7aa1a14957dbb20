namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// The strike element: present, the font is struck through.
    /// </summary>
    public class Strike : FontFlag
    {
        public Strike()
            : base("strike")
        {
        }
    }
}
