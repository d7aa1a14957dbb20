/*
 * Writes a w:numId element whose w:val is the stored string, and skips the element entirely when
 * the value is null or empty.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items
{
    public class RefrencedNumberingElement : Element
    {
        private string _Value;

        public RefrencedNumberingElement()
            : base("w:numId")
        {
        }

        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode xnValue = null;
            // Returns null and adds nothing to parent when Value is null or empty.
            if (!string.IsNullOrEmpty(Value))
            {
                xnValue = base.Generate(parent);
                XmlUtility.AddAttributeToNode(xnValue, "w:val", _Value);
            }
            return xnValue;
        }
    }
}
