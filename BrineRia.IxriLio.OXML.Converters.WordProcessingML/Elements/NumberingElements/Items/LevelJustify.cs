/*
 * Writes w:lvlJc with w:val set to the enum member's name exactly as declared. The value starts as
 * left, so an element is written every time Generate is called.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items
{
    /// <summary>
    /// Justification of a level's number, "w:lvlJc"; left unless set.
    /// </summary>
    public class LevelJustify : Element
    {
        private JustifyType _value = JustifyType.left;

        public LevelJustify()
            : base("w:lvlJc")
        {
        }

        public JustifyType Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            // The name is not lower-cased here, so the enum names themselves must match the
            // schema's values.
            XmlUtility.AddAttributeToNode(node, "w:val", _value.ToString());
            return node;
        }
    }
}
