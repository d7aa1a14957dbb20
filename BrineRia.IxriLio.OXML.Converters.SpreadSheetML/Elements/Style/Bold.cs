namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// The b element: present, the font is bold.
    /// </summary>
    public class Bold : FontFlag
    {
        public Bold()
            : base("b")
        {
        }
    }
}
