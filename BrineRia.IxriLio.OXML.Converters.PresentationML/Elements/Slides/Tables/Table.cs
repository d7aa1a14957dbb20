/*
 * Builds a table as graphic data: an a:graphicData element carrying the table's content URI, with
 * an a:tbl inside holding table properties, the column grid and the rows in order. Rows are
 * appended through AddRow or the Rows collection, and CurrentRow gives the last one added so
 * callers can keep filling it. Generate returns the outer graphicData node, not the table node.
 */
using System.Xml;
using System.Collections.ObjectModel;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables
{
    public class Table : Element, IGraphicData
    {
        private readonly string _ContentUri;
        private Collection<Row> _rows = new Collection<Row>();
        private TableProperties _Properties = new TableProperties();
        private TableGrid _grid = new TableGrid();

        #region Public Constructors

        /// <summary>
        /// The content URI is fixed at construction and only readable afterwards, so every table
        /// reports the same URI.
        /// </summary>
        public Table() : base("a:tbl") { _ContentUri = Constants.Namespaces.TableServerContentNameSpace; }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the properties that define the properties of this table
        /// </summary>
        public TableProperties Properties
        {
            get { return _Properties; }
            set { _Properties = value; }
        }
        /// <summary>
        /// Gets the Collection that holds the Collection object for this Table
        /// </summary>
        public Collection<Row> Rows
        {
            get { return _rows; }
        }

        /// <summary>
        /// Gets or sets the value holding the Grid object for the table
        /// </summary>
        public TableGrid Grid
        {
            get { return _grid; }
            set { _grid = value; }
        }

        /// <summary>
        /// Gets current row. Returns null if there are no rows in the table
        /// </summary>
        public Row CurrentRow
        {
            get
            {
                // With rows A, B and C this returns C; with no rows it returns null instead of
                // throwing.
                if (_rows.Count == 0)
                    return null;

                return _rows[_rows.Count - 1];
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// To add a row to the table
        /// </summary>
        public void AddRow(Row row)
        {
            // Rows keep insertion order, which is the order Generate writes them in.
            this._rows.Add(row);
        }

        /// <summary>
        /// To tell the Table Element object to generate the DOM of itself
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            //Generate the grapic Data Element
            XmlNode graphicsNode = XmlUtility.AddChildToNode(parent, "a:graphicData");

            // The uri attribute sits on graphicData, not on a:tbl.
            XmlUtility.AddAttributeToNode(graphicsNode, "uri", _ContentUri);

            XmlNode thisNode = base.Generate(graphicsNode);

            // Properties and grid are skipped when set to null; the grid is written before any
            // row.
            if (_Properties != null)
                _Properties.Generate(thisNode);

            if(_grid !=null)
                this._grid.Generate(thisNode);

            //Loop Through the Rows and call the Generate Method on these rows one by one
            foreach (Row row in _rows)
            {
                row.Generate(thisNode);
            }

            // The wrapper is returned, so callers that need the a:tbl node must take it from the
            // wrapper's children.
            return  graphicsNode;
        }
        #endregion

        public string ContentUri
        {
            get { return _ContentUri; }
        }
    }
}
