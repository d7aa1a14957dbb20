using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// One side of a cell margin: width and unit. Its tag ("w:top", "w:left", ...) is set by the
    /// owner before it is written.
    /// </summary>
    public class MarginBase : Element
    {
        private long _width;
        private TableWidthUnit _type;

        public MarginBase(long width, TableWidthUnit type)
            : base("w:left")
        {
            _width = width;
            _type = type;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "w:w", _width.ToString(CultureInfo.InvariantCulture));
            XmlUtility.AddAttributeToNode(node, "w:type", _type.ToString());
            return node;
        }
    }
}
