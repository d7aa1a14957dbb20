using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items
{
    /// <summary>
    /// The level after which this level restarts, "w:lvlRestart".
    /// </summary>
    public class RestartCount : ValueElement<int>
    {
        public RestartCount() : base("w:lvlRestart") { }

        public RestartCount(int value) : this() { Value = value; }
    }
}
