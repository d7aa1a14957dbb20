/*
 * Table alignment as a typed value element under the tag w:jc; the parameterless constructor does
 * not assign Value, the other one assigns it.
 */
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Horizontal alignment of the table, "w:jc".
    /// </summary>
    public class TableAlignment : ValueElement<HorizontalAlignmentType>
    {
        public TableAlignment() : base("w:jc") { }

        public TableAlignment(HorizontalAlignmentType value) : this() { Value = value; }
    }
}
