using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Fits the cell text to the cell width, "w:tcFitText".
    /// </summary>
    public class CellFitText : ValueElement<bool>
    {
        public CellFitText() : base("w:tcFitText") { }

        public CellFitText(bool value) : this() { Value = value; }
    }
}
