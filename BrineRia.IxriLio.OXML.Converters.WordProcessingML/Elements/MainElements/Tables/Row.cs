/*
 * Models a w:tr table row: optional row properties plus an ordered collection of cells, written
 * out in that order.
 */
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items;
using System.Xml;
using System.Collections.ObjectModel;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables
{
    public class Row : Element
    {
        private RowProperties _props;
        /// <summary>
        /// Created empty in the constructor, so Cells and AddCell never see null; AddCell appends
        /// to the end.
        /// </summary>
        private Collection<Cell> _cells;

        public Row()
            :base("w:tr")
        {
            this._cells = new Collection<Cell>();
        }

        public Collection<Cell> Cells
        {
            get
            {
                return this._cells;
            }
        }
        public RowProperties Properties
        {
            get
            {
                return this._props;
            }
            set
            {
                this._props = value;
            }
        }
        
        /// <summary>
        /// Returns the most recently added cell. With no cells the index is -1 and the collection
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public Cell CurrentCell
        {
            get
            {
                return this._cells[_cells.Count - 1];
            }
        }

        public void AddCell(Cell cell)
        {
            this._cells.Add(cell);
        }


        /// <summary>
        /// Properties are generated before any cell, and cells follow their insertion order; null
        /// properties are simply skipped.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode theRowNode = base.Generate(parent);

            if (_props != null)
            {
                _props.Generate(theRowNode);
            }

            foreach (Cell c in _cells)
            {
                c.Generate(theRowNode);
            }

            return theRowNode;
        }
    }
}
