/*
 * Holds the column definitions of a table and writes them as an a:tblGrid element whose GridCol
 * children keep the order in which they were added.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables;
using System.Collections.ObjectModel;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items
{
    public class TableGrid : Element
    {
        #region Members

        private Collection<GridCol> _cols;

        #endregion

        #region Constructors

        public TableGrid()
            : base("a:tblGrid")
        {
            _cols = new Collection<GridCol>();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Exposes the live collection, so adding through Cols has the same effect as calling
        /// AddCol.
        /// </summary>
        public Collection<GridCol> Cols
        {
            get { return _cols; }
        }
        #endregion

        #region Public Methods

        public void AddCol(GridCol col)
        {
            _cols.Add(col);
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode tableGridNode = null;

            // An empty grid produces no element at all, and Generate returns null.
            if (_cols.Count != 0)
            {
                tableGridNode = base.Generate(parent);

                foreach (GridCol col in _cols)
                {
                    col.Generate(tableGridNode);
                }
            }

            return tableGridNode;

        }

        #endregion

    }
}
