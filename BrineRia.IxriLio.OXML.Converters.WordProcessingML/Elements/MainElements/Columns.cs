using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// The text columns of a section, "w:cols": count, equal widths, separator line.
    /// </summary>
    public class Columns : Element
    {
        private int _count;
        private bool _equalWidth;
        private bool _separator;

        public Columns(int count, bool equalWidth, bool separator)
            : base("w:cols")
        {
            _count = count;
            _equalWidth = equalWidth;
            _separator = separator;
        }

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "w:num", _count.ToString(CultureInfo.InvariantCulture));
            // Left out, both fall back to the schema defaults: equal widths, no separator line.
            if (_equalWidth)
            {
                XmlUtility.AddAttributeToNode(node, "w:equalWidth", "1");
            }
            if (_separator)
            {
                XmlUtility.AddAttributeToNode(node, "w:sep", "1");
            }
            return node;
        }
    }
}
