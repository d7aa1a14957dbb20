/*
 * Writes a paragraph's list membership as w:numPr: a w:ilvl child first, then whatever the
 * referenced numbering element writes for NumberingId. A paragraph joins a list when this id
 * matches the w:numId that a NumberingItem writes on its w:num.
 */
using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Numbering of a paragraph, w:numPr: the list level (w:ilvl) and the numbering instance
    /// (w:numId) it refers to.
    /// </summary>
    public class NumberingProperties : Element
    {
        private int _Level;
        /// <summary>
        /// Created eagerly, so the NumberingId setter never meets a null field.
        /// </summary>
        private RefrencedNumberingElement _NumberingId = new RefrencedNumberingElement();

        public NumberingProperties()
            : base("w:numPr")
        {
        }

        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        public string NumberingId
        {
            get { return _NumberingId.Value; }
            set { _NumberingId.Value = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlNode ilvl = XmlUtility.AddChildToNode(node, "w:ilvl");
            // w:ilvl is written even if Level was never set, as "0", the first level.
            XmlUtility.AddAttributeToNode(ilvl, "w:val", _Level.ToString(CultureInfo.InvariantCulture));
            // This call follows w:ilvl, so the id is the second child.
            _NumberingId.Generate(node);
            return node;
        }
    }
}
