using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements
{
    /// <summary>
    /// One list of the numbering part: its abstract definition ("w:abstractNum", the levels) and
    /// the numbering instance ("w:num") that paragraphs name by NumberingId.
    /// </summary>
    public class NumberingItem : AbstractNumbering
    {
        private string _numberingId;

        public NumberingItem()
        {
            _numberingId = PackageUtility.GenerateNumberingId();
        }

        /// <summary>
        /// Gets the id that paragraphs' numbering properties refer to.
        /// </summary>
        public string NumberingId
        {
            get { return _numberingId; }
        }

        /// <summary>
        /// Writes the "w:abstractNum" definition.
        /// </summary>
        public XmlNode GenerateAbstractNode(XmlNode parent)
        {
            return GenerateAbstarctNode(parent);
        }

        /// <summary>
        /// Writes the "w:num" instance that points at the abstract definition. It hides the base
        /// Generate, which GenerateAbstarctNode uses for the "w:abstractNum" node.
        /// </summary>
        public new XmlNode Generate(XmlNode parent)
        {
            XmlNode node = XmlUtility.AddChildToNode(parent, "w:num");
            XmlUtility.AddAttributeToNode(node, "w:numId", _numberingId);
            XmlNode abstractId = XmlUtility.AddChildToNode(node, "w:abstractNumId");
            XmlUtility.AddAttributeToNode(abstractId, "w:val", AbstractId);
            return node;
        }
    }
}
