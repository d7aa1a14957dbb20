using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// A number format: either a built-in one by its id (0 to 163), or a custom format code, which
    /// the styles part numbers from 164 up and lists in numFmts.
    /// </summary>
    public class NumberFormat : Element, IEquatable<NumberFormat>
    {
        private int _Id;
        private string _FormatCode;

        public NumberFormat(int builtInId)
            : base("numFmt")
        {
            _Id = builtInId;
        }

        public NumberFormat(string formatCode)
            : base("numFmt")
        {
            _FormatCode = formatCode;
        }

        public int Id
        {
            get { return _Id; }
            internal set { _Id = value; }
        }

        public string FormatCode
        {
            get { return _FormatCode; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "numFmtId", _Id.ToString());
            XmlUtility.AddAttributeToNode(node, "formatCode", _FormatCode);
            return node;
        }

        public bool Equals(NumberFormat other)
        {
            return _FormatCode != null ? _FormatCode == other._FormatCode : other._FormatCode == null && _Id == other._Id;
        }
    }
}
