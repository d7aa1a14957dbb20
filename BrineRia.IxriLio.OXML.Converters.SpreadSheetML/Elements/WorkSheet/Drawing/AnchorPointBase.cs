using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// A corner of an anchor: a cell counted from 0 and an offset into it. The offsets are held in
    /// twips and written in EMU. The tag name (xdr:from or xdr:to) is set by the anchor.
    /// </summary>
    public class AnchorPointBase : Element
    {
        private int _Column;
        private long _ColumnOffset;
        private int _Row;
        private long _RowOffset;

        public AnchorPointBase()
            : base("xdr:from")
        {
        }

        public AnchorPointBase(int column, int row)
            : this()
        {
            _Column = column;
            _Row = row;
        }

        public int Column
        {
            get { return _Column; }
            set { _Column = value; }
        }

        public long ColumnOffset
        {
            get { return _ColumnOffset; }
            set { _ColumnOffset = value; }
        }

        public int Row
        {
            get { return _Row; }
            set { _Row = value; }
        }

        public long RowOffset
        {
            get { return _RowOffset; }
            set { _RowOffset = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddChildToNode(node, "xdr:col", _Column.ToString());
            XmlUtility.AddChildToNode(node, "xdr:colOff", UnitConverterUtilityNumeric.TwipsToEMU(_ColumnOffset).ToString());
            XmlUtility.AddChildToNode(node, "xdr:row", _Row.ToString());
            XmlUtility.AddChildToNode(node, "xdr:rowOff", UnitConverterUtilityNumeric.TwipsToEMU(_RowOffset).ToString());
            return node;
        }
    }
}
