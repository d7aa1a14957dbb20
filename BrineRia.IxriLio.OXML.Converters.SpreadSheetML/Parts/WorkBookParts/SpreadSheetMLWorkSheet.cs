/*
 * Builds one worksheet part of a workbook. The constructor takes a generated part id, derives the
 * default name and the part URI from it, registers the sheet with the current workbook and links
 * the sheet data back to the sheet. Callers then fill in rows, columns, hyperlinks, sheet parts
 * and a drawing. Generate creates each sheet part, collects the tables among them, and writes the
 * worksheet XML one element at a time, ending with the drawing and table references.
 * GenerateSheetInfo writes this sheet's entry under a workbook node, and GenerateWorkSheetRelID
 * hands out relationship ids counted per sheet.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections.ObjectModel;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkSheetParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts
{
    public class SpreadSheetMLWorkSheet : SpreadSheetMLWorkBookPart
    {
        #region Fields (16) 

        /// <summary>
        /// Parts that belong to this sheet. Generate creates each of them, and those that are
        /// tables are also referenced from the tableParts element.
        /// </summary>
        private Collection<SpreadSheetMLWorkSheetPart> _SheetParts = new Collection<SpreadSheetMLWorkSheetPart>();
        /// <summary>
        /// Counter behind GenerateWorkSheetRelID. It starts at zero, so the first id handed out is
        /// rId1.
        /// </summary>
        private int _RelIdCount;
        private string _Name;
        private SheetProperties _Properties;
        private SpreadSheetMLDrawing _DrawingPart;
        private SheetFormatProperties _SheetFormatProperties;
        #endregion Fields 

        public Collection<SpreadSheetMLWorkSheetPart> SheetParts
        {
            get { return _SheetParts; }
            internal set { _SheetParts = value; }
        }
        /// <summary>
        /// Created together with the sheet, and the constructor sets this sheet as its parent. A
        /// SheetData assigned later through the Data setter does not get its ParentSheet set here.
        /// </summary>
        private SheetData _Data = new SheetData();
        /// <summary>
        /// Filled only inside Generate, from the items of SheetParts that are SpreadSheetMLTable
        /// instances.
        /// </summary>
        private Collection<SpreadSheetMLTable> _Tables = new Collection<SpreadSheetMLTable>();
        private Collection<SpreadSheetMLHyperlink> _Hyperlinks = new Collection<SpreadSheetMLHyperlink>();
        /// <summary>
        /// The dimension reference takes the MaximumColumn of the last column in this list, not the
        /// largest value across the list.
        /// </summary>
        private Collection<Column> columnsInfo = new Collection<Column>();
        private MergeCells _MergeCells = new MergeCells();
        private HeaderFooter _HeaderFooter = new HeaderFooter();
        private PageMargins _PageMargins = new PageMargins();
        private PageSetup _PageSetup = new PageSetup();

        public SpreadSheetMLDrawing DrawingPart
        {
            get { return _DrawingPart; }
            set { _DrawingPart = value; }
        }

        public string GenerateWorkSheetRelID()
        {
            // Each call raises the counter before building the id, so successive calls give rId1,
            // rId2 and so on. The ids are unique only within this sheet instance.
            _RelIdCount++;
            return "rId" + _RelIdCount;
        }

        #region Constructors (1) 

        public SpreadSheetMLWorkSheet()
            : base()
        {
            // One generated id supplies the sheetId, the default name and the file name. For
            // example, id 3 gives the name "Sheet3" and the URI /xl/worksheets/sheet3.xml.
            _Id = PackageUtility.GeneratePartID().ToString();
            _Name = "Sheet" + _Id;
            _uri = new Uri("/xl/worksheets/sheet" + _Id + ".xml", UriKind.Relative);
            _ContentType = Constants.ContentTypes.WorkSheetContentType;
            _RelationType = Constants.Namespaces.WorkSheetRelationshipNamespace;
            // Every constructed sheet joins SpreadSheetMLWorkBook.Current here, so a current
            // workbook has to be available before any sheet is created.
            SpreadSheetMLWorkBook.Current.AddSheet(this);
            // This link lets rows added through Data.AddRow pick up this sheet as their parent.
            _Data.ParentSheet = this;
        }

        #endregion Constructors 

        #region Properties (9) 

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Gets or sets the Properties.
        /// </summary>
        /// <value>The properties.</value>
        public SheetProperties Properties
        {
            get { return _Properties; }
            set { _Properties = value; }
        }

        /// <summary>
        /// Gets or sets the sheet format properties.
        /// </summary>
        /// <value>The sheet format properties.</value>
        public SheetFormatProperties SheetFormatProperties
        {
            get { return _SheetFormatProperties; }
            set { _SheetFormatProperties = value; }
        }

        public Collection<Column> Columns
        {
            get { return columnsInfo; }
        }

        /// <summary>
        /// Gets or sets the mergecells.
        /// </summary>
        /// <value>The merge cells.</value>
        public MergeCells MergeCells
        {
            get { return _MergeCells; }
            set { _MergeCells = value; }
        }

        /// <summary>
        /// Gets or sets the header footer.
        /// </summary>
        /// <value>The header footer.</value>
        public HeaderFooter HeaderFooter
        {
            get { return _HeaderFooter; }
            set { _HeaderFooter = value; }
        }

        /// <summary>
        /// Gets or sets the page margins.
        /// </summary>
        /// <value>The page margins.</value>
        public PageMargins PageMargins
        {
            get { return _PageMargins; }
            set { _PageMargins = value; }
        }

        /// <summary>
        /// Gets or sets the page setup.
        /// </summary>
        /// <value>The page setup.</value>
        public PageSetup PageSetup
        {
            get { return _PageSetup; }
            set { _PageSetup = value; }
        }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The data.</value>
        public SheetData Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        #endregion Properties 

        #region Methods (6) 

        // Protected Methods (2) 

        protected override void Generate()
        {
            // The sheet parts are created before the worksheet document itself. The tables among
            // them are gathered so their references can be written at the end.
            foreach (SpreadSheetMLWorkSheetPart item in _SheetParts)
            {
                item.CreatePart();
                if (item is SpreadSheetMLTable)
                {
                    _Tables.Add(item as SpreadSheetMLTable);
                }
            }

            _Doc = XmlUtility.CreateDocument("worksheet");

            // The last row is the number of rows, not the highest row index. An empty sheet is
            // still given row 1, so with no rows and no columns the reference covers only column
            // 1, row 1.
            int _LastRow = _Data.Rows.Count;
            if (_LastRow == 0)
                _LastRow = 1;

            int _LastCol = 1;

            // When columns exist, the right edge comes from the last column in the list; otherwise
            // it stays at column 1.
            if (columnsInfo.Count > 0)
                _LastCol = columnsInfo[columnsInfo.Count - 1].MaximumColumn;

            // Each block below adds its element under the document element in turn, so the blocks
            // follow the element order of the worksheet schema.
            if (_Properties != null)
            {
                _Properties.Generate(_Doc.DocumentElement);
            }

            XmlNode xDimension = XmlUtility.AddChildToNode(_Doc.DocumentElement, "dimension");
            XmlUtility.AddAttributeToNode(xDimension, "ref", ConvertColRowToDimensionRef(_LastCol, _LastRow));

            if (_SheetFormatProperties != null)
            {
                _SheetFormatProperties.Generate(_Doc.DocumentElement);
            }
            else
            {
                // With no format properties set, a sheetFormatPr element with defaultRowHeight 15
                // is written instead.
                XmlNode xSheetFormatPr = XmlUtility.AddChildToNode(_Doc.DocumentElement, "sheetFormatPr");
                XmlUtility.AddAttributeToNode(xSheetFormatPr, "defaultRowHeight", "15");
            }

            if (columnsInfo.Count > 0)
            {
                XmlNode _XmlCols = XmlUtility.AddChildToNode(_Doc.DocumentElement, "cols");
                foreach (Column c in columnsInfo)
                {
                    c.Generate(_XmlCols);
                }
            }

            // The rows are written even when there are none, so a sheetData element is always
            // present.
            _Data.Generate(_Doc.DocumentElement);

            if (_MergeCells != null)
            {
                _MergeCells.Generate(_Doc.DocumentElement);
            }

            // Hyperlinks added through AddHyperlink are written under a single hyperlinks element,
            // in the order they were added.
            if (_Hyperlinks.Count > 0)
            {
                XmlNode _Links = XmlUtility.AddChildToNode(_Doc.DocumentElement, "hyperlinks");
                foreach (SpreadSheetMLHyperlink l in _Hyperlinks)
                    l.Generate(_Links);
            }

            if (_PageMargins != null)
            {
                _PageMargins.Generate(_Doc.DocumentElement);
            }

            if (_PageSetup != null)
            {
                _PageSetup.Generate(_Doc.DocumentElement);
            }

            if (_HeaderFooter != null)
            {
                _HeaderFooter.Generate(_Doc.DocumentElement);
            }

            // Anchors are adjusted before the drawing part is created. The drawing reference comes
            // before the table parts, the last element this method writes.
            if (_DrawingPart != null)
            {
                _DrawingPart.AdjustAnchorValue();
                _DrawingPart.CreatePart();
                _DrawingPart.DrawingElement.Generate(_Doc.DocumentElement);
            }

            if (_Tables.Count > 0)
            {
                XmlNode _TableParts = XmlUtility.AddChildToNode(_Doc.DocumentElement, "tableParts");
                // The count attribute equals the number of collected tables. Each tablePart points
                // to its table through that table's RelationId.
                XmlUtility.AddAttributeToNode(_TableParts, "count", _Tables.Count.ToString());
                foreach (SpreadSheetMLTable t in _Tables)
                {
                    XmlNode _TablePart = XmlUtility.AddChildToNode(_TableParts, "tablePart");
                    XmlUtility.AddAttributeToNode(_TablePart, "r:id", t.RelationId);
                }
            }
        }

        #endregion Methods 

        internal XmlNode GenerateSheetInfo(XmlNode parent)
        {
            // Writes this sheet's entry in the workbook's sheet list, using the same id as the
            // part URI and the relationship id held in _RelationId.
            XmlNode _sheet = XmlUtility.AddChildToNode(parent, "sheet");
            XmlUtility.AddAttributeToNode(_sheet, "name", _Name);
            XmlUtility.AddAttributeToNode(_sheet, "sheetId", _Id);
            XmlUtility.AddAttributeToNode(_sheet, "r:id", _RelationId);
            return _sheet;
        }

        public void AddColumn(Column c)
        {
            columnsInfo.Add(c);
        }

        public void AddHyperlink(SpreadSheetMLHyperlink newHyperlink)
        {
            _Hyperlinks.Add(newHyperlink);
        }

        /// <summary>
        /// The reference always starts at A1. For example, col 3 and row 10 give "A1:" followed by
        /// the reference string for column 3 and then "10".
        /// </summary>
        public String ConvertColRowToDimensionRef(int col, int row)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("A1:");
            sb.Append(UnitConverterUtilityString.ColumnNumToRefString(col));
            sb.Append(row);
            return sb.ToString();
        }
    }
}
