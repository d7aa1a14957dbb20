#region Using Directives

using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// top-level element within &lt;tbl>
    /// </summary>
    /// <example>
    /// Here is a shortened example from a typical document.xml for a table element, the markup&lt;tblPr> is for the table's properties, such as width:
    /// <code>
    /// &lt;w:tbl>
    ///    &lt;w:tblPr>
    ///       &lt;w:tblW w:w="0" w:type="auto"/>
    ///       &lt;w:tblInd w:w="-108" w:type="dxa"/>
    ///       &lt;w:tblLook w:val="01E0"/>
    ///    &lt;/w:tblPr>
    /// &lt;/w:tbl>
    /// </code>
    /// </example> 
    public class TableProperties : Element
    {
        /// <summary>
        /// Each child is optional, and a null child is left out of the output.
        /// </summary>
        private TableWidth _width = null;
        private TableBorders _borders = null;
        private TableAlignment _alignment = null;
        private TableIndent _indent = null;
        private TableLayout _layout = null;
        private TableCellMargins _TableCellMargins = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:TableProperties"/> class.
        /// </summary>
        public TableProperties()
            : base("w:tblPr")
        {
            Width = null;
        }

        /// <summary>
        /// Width of the Table
        /// </summary>
        public TableWidth Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Border of the Table
        /// </summary>
        public TableBorders Borders
        {
            get { return _borders; }
            set { _borders = value; }
        }

        /// <summary>
        /// Alignment of the Table
        /// </summary>
        public TableAlignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; }
        }

        /// <summary>
        /// Indentation of the Table
        /// </summary>
        public TableIndent Indent
        {
            get { return _indent; }
            set { _indent = value; }
        }

        /// <summary>
        /// Gets or sets the layout.
        /// </summary>
        /// <value>The layout.</value>
        public TableLayout Layout
        {
            get { return _layout; }
            set { _layout = value; }
        }
        /// <summary>
        /// Gets or sets the default cell margins of the table.
        /// </summary>
        public TableCellMargins TableCellMargins
        {
            get { return _TableCellMargins; }
            set { _TableCellMargins = value; }
        }

        #region Element Members

        /// <summary>
        /// Generates the XML node of this element under the specified parent.
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // Runs before the children are written so that cell margins are always emitted, with
            // zero left and right margins when none were given. The defaults are stored in the
            // field, so the TableCellMargins getter returns them afterwards.
            GenerateDefaultMargins();
            // tblPr is always written, even when no other child is set.
            XmlNode node = base.Generate(parent);
            // Children are appended in the order of these calls, the schema sequence for w:tblPr:
            // tblW, jc, tblInd, tblBorders, tblLayout, tblCellMar.
            if (_width != null)
            {
                _width.Generate(node);
            }

            if (_alignment != null)
            {
                _alignment.Generate(node);
            }

            if (_indent != null)
            {
                _indent.Generate(node);
            }

            if (_borders != null)
            {
                _borders.Generate(node);
            }

            if (_layout != null)
            {
                _layout.Generate(node);
            }
            if (_TableCellMargins != null)
            {
                _TableCellMargins.Generate(node);
            }
            return node;
        }

        /// <summary>
        /// Fills in margins only when none were supplied. Margins given by the caller are kept as
        /// they are, even if only some sides are set.
        /// </summary>
        private void GenerateDefaultMargins()
        {
            if (_TableCellMargins == null)
            {
                _TableCellMargins = new TableCellMargins();
                // Zero in dxa, twentieths of a point, sets the left and right cell margins to
                // nothing.
                _TableCellMargins.LeftMargin = new MarginBase(0, TableWidthUnit.dxa);
                _TableCellMargins.RightMargin = new MarginBase(0, TableWidthUnit.dxa);
            }
        }

        #endregion //Element Members
    }
}
