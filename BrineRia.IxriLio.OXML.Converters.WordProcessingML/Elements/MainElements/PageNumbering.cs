using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Page numbering of a section, "w:pgNumType": the number of its first page. A start of 0 or
    /// less continues the numbering and writes nothing.
    /// </summary>
    public class PageNumbering : Element
    {
        private int _start;

        public PageNumbering(int start)
            : base("w:pgNumType")
        {
            _start = start;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            if (_start > 0)
            {
                node = base.Generate(parent);
                XmlUtility.AddAttributeToNode(node, "w:start", _start.ToString(CultureInfo.InvariantCulture));
            }
            return node;
        }
    }
}
