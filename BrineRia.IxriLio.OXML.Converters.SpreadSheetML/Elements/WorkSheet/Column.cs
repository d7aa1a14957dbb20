/*
 * Holds one col entry of a worksheet, a run of columns sharing one width, and writes it through
 * Generate as a child of the given parent with the min, max, width and customWidth attributes.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// The col element: the width, in characters, of the columns MinColumn to MaximumColumn
    /// (counted from 1).
    /// </summary>
    public class Column : Element
    {
        private int _MinColumn;
        private int _MaximumColumn;
        private double _ColumnWidth;

        /// <summary>
        /// The values are stored as given; nothing checks that minColumn is at most maximumColumn
        /// or that either is at least 1.
        /// </summary>
        public Column(int minColumn, int maximumColumn, double columnWidth)
            : base("col")
        {
            _MinColumn = minColumn;
            _MaximumColumn = maximumColumn;
            _ColumnWidth = columnWidth;
        }

        public int MinColumn
        {
            get { return _MinColumn; }
            set { _MinColumn = value; }
        }

        public int MaximumColumn
        {
            get { return _MaximumColumn; }
            set { _MaximumColumn = value; }
        }

        public double ColumnWidth
        {
            get { return _ColumnWidth; }
            set { _ColumnWidth = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode col = base.Generate(parent);
            XmlUtility.AddAttributeToNode(col, "min", _MinColumn.ToString());
            XmlUtility.AddAttributeToNode(col, "max", _MaximumColumn.ToString());
            // The width is formatted through PackageUtility.EnsureInvariantCulture, like the other
            // double attributes of these elements, not through ToString.
            XmlUtility.AddAttributeToNode(col, "width", PackageUtility.EnsureInvariantCulture(_ColumnWidth));
            // customWidth is written as 1 for every col, so the width given here counts as set for
            // the whole range.
            XmlUtility.AddAttributeToNode(col, "customWidth", "1");
            return col;
        }
    }
}
