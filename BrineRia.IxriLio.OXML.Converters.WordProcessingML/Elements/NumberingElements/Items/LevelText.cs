/*
 * Writes w:lvlText only when a text is held. A null value writes no node and returns null, while
 * an empty string still writes the element with an empty w:val.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items
{
    /// <summary>
    /// The text of a numbering level, "w:lvlText", e.g. "%1." or a bullet character.
    /// </summary>
    public class LevelText : Element
    {
        private string _value;

        public LevelText(string value)
            : base("w:lvlText")
        {
            _value = value;
        }

        /// <summary>
        /// The constructor's value can be replaced before writing, and setting it to null
        /// afterwards leaves the element out.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            if (_value != null)
            {
                node = base.Generate(parent);
                XmlUtility.AddAttributeToNode(node, "w:val", _value);
            }
            return node;
        }
    }
}
