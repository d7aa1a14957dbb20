/*
 * Models one row element: an optional row number and height, plus cells that are appended in order
 * and each generate themselves inside the row node. ParentSheet links the row to its worksheet,
 * and its setter is internal, so only this assembly assigns it.
 */
using System.Collections.ObjectModel;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// A row of a sheet: its number (from 1), an optional height in points and its cells.
    /// </summary>
    public class Row : Element
    {
        private int? _RowIndex;
        private double? _RowHeight;
        private SpreadSheetMLWorkSheet _ParentSheet;
        private Collection<Cell> _Cells = new Collection<Cell>();

        public Row()
            : base("row")
        {
        }

        public Row(int rowIndex)
            : this()
        {
            _RowIndex = rowIndex;
        }

        /// <summary>
        /// Nullable: when null, Generate writes no r attribute for the row.
        /// </summary>
        public int? RowIndex
        {
            get { return _RowIndex; }
            set { _RowIndex = value; }
        }

        public double? RowHeight
        {
            get { return _RowHeight; }
            set { _RowHeight = value; }
        }

        public SpreadSheetMLWorkSheet ParentSheet
        {
            get { return _ParentSheet; }
            internal set { _ParentSheet = value; }
        }

        public void AddCell(Cell c)
        {
            _Cells.Add(c);
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode row = base.Generate(parent);
            if (_RowIndex.HasValue)
            {
                XmlUtility.AddAttributeToNode(row, "r", _RowIndex.Value.ToString());
            }
            if (_RowHeight.HasValue)
            {
                // A height writes both ht and customHeight 1; without a height neither attribute
                // appears.
                XmlUtility.AddAttributeToNode(row, "ht", PackageUtility.EnsureInvariantCulture(_RowHeight));
                XmlUtility.AddAttributeToNode(row, "customHeight", "1");
            }
            // Cells are written in the order AddCell received them, with no sorting and no
            // duplicate check.
            foreach (Cell c in _Cells)
            {
                c.Generate(row);
            }
            return row;
        }
    }
}
