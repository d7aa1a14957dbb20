using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Vertical merge of a cell, "w:vMerge": restart starts a merged cell, continue joins the one above. Nothing is written until Value is set.
    /// </summary>
    public class VerticalMerge : Element
    {
        private MergedCellType? _value;

        public VerticalMerge()
            : base("w:vMerge")
        {
        }

        public VerticalMerge(MergedCellType value)
            : this()
        {
            _value = value;
        }

        public MergedCellType Value
        {
            get { return _value.Value; }
            set { _value = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            if (_value.HasValue)
            {
                node = base.Generate(parent);
                XmlUtility.AddAttributeToNode(node, "w:val", _value.Value.ToString().ToLower(CultureInfo.InvariantCulture));
            }
            return node;
        }
    }
}
