/*
 * Maps the TextDirection value to the w:val text of w:textDirection when writing, and always
 * writes the node, since every value ends up with a string.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Text flow direction of a cell, "w:textDirection", with the values the section writes.
    /// </summary>
    public class TextFlowDirection : Element
    {
        private TextDirection _value;

        public TextFlowDirection(TextDirection value)
            : base("w:textDirection")
        {
            _value = value;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            string val;
            switch (_value)
            {
                // The strings are mixed case and are written exactly as the schema spells them,
                // unlike the lower-cased enum names used elsewhere.
                case TextDirection.BTLR: val = "btLr"; break;
                case TextDirection.LRTBV: val = "lrTbV"; break;
                case TextDirection.TBLRV: val = "tbLrV"; break;
                // TBRL and JAPAN both produce "tbRl"; any value not listed here falls back to
                // "lrTb".
                case TextDirection.TBRL:
                case TextDirection.JAPAN: val = "tbRl"; break;
                case TextDirection.TBRLV: val = "tbRlV"; break;
                default: val = "lrTb"; break;
            }
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "w:val", val);
            return node;
        }
    }
}
