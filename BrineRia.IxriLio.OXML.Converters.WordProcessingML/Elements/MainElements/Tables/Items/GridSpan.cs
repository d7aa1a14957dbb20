using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Number of grid columns a cell spans, "w:gridSpan".
    /// </summary>
    public class GridSpan : ValueElement<int>
    {
        public GridSpan() : base("w:gridSpan") { }

        public GridSpan(int value) : this() { Value = value; }
    }
}
