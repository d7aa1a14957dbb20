/*
 * Builds a table node in the required order: properties, then grid, then each row. An empty
 * w:tblPr or w:tblGrid is written in place of a part that is null or writes nothing.
 */
using System.Collections.ObjectModel;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables
{
    /// <summary>
    /// A table, "w:tbl": properties, grid, then the rows in the order they were added.
    /// </summary>
    public class Table : Element, IContent
    {
        private TableProperties _props = new TableProperties();
        private TableGrid _grid = new TableGrid();
        private Collection<Row> _rows = new Collection<Row>();

        public Table()
            : base("w:tbl")
        {
        }

        public TableProperties Properties
        {
            get { return _props; }
            set { _props = value; }
        }

        public TableGrid Grid
        {
            get { return _grid; }
            set { _grid = value; }
        }

        /// <summary>
        /// The property has only a getter, so the collection cannot be replaced, but rows can still
        /// be added or removed through it as well as through AddRow.
        /// </summary>
        public Collection<Row> Rows
        {
            get { return _rows; }
        }

        /// <summary>
        /// Gets the last added row.
        /// </summary>
        public Row CurrentRow
        {
            // With no rows the index is -1 and the collection throws ArgumentOutOfRangeException,
            // so a row must be added first.
            get { return _rows[_rows.Count - 1]; }
        }

        public void AddRow(Row row)
        {
            _rows.Add(row);
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            // w:tblPr and w:tblGrid are both required, in this order, before the rows.
            if (_props == null || _props.Generate(node) == null)
            {
                // This runs when _props is null or its Generate returned null, meaning it wrote
                // nothing; otherwise the node it wrote is kept.
                XmlUtility.AddChildToNode(node, "w:tblPr");
            }
            if (_grid == null || _grid.Generate(node) == null)
            {
                XmlUtility.AddChildToNode(node, "w:tblGrid");
            }
            foreach (Row row in _rows)
            {
                row.Generate(node);
            }
            return node;
        }
    }
}
