using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// The v element of a cell: its value as text. Numbers are written with a dot.
    /// </summary>
    public class CellValue : Element
    {
        private string _Value;

        public CellValue(string val)
            : base("v")
        {
            _Value = val;
        }

        public CellValue(double val)
            : this(val.ToString(CultureInfo.InvariantCulture))
        {
        }

        public override XmlNode Generate(XmlNode parent)
        {
            return XmlUtility.AddChildToNode(parent, _tagName, _Value);
        }
    }
}
