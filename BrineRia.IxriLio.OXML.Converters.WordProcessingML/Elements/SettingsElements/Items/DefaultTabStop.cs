using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements.Items
{
    /// <summary>
    /// Distance between default tab stops in twips, "w:defaultTabStop".
    /// </summary>
    public class DefaultTabStop : ValueElement<long>
    {
        public DefaultTabStop() : base("w:defaultTabStop") { }

        public DefaultTabStop(long value) : this() { Value = value; }
    }
}
