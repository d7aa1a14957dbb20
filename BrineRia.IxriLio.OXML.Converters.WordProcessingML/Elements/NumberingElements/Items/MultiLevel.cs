using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items
{
    /// <summary>
    /// The kind of an abstract numbering, "w:multiLevelType".
    /// </summary>
    public class MultiLevel : ValueElement<MultiLevelTypes>
    {
        public MultiLevel() : base("w:multiLevelType") { }

        public MultiLevel(MultiLevelTypes value) : this() { Value = value; }
    }
}
