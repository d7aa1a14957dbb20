namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    using System;
    using System.Xml;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

    /// <summary>
    /// Represents the cell element.
    /// </summary>
    public class Cell : Element, IComparable
    {
        /// <summary>
        /// Gets or sets the cell location.
        /// </summary>
        /// <value>The cell reference.</value>
        public string Reference
        {
            get { return _Reference; }
            set { _Reference = value; }
        }

        /// <summary>
        /// Gets or sets the cell type.
        /// </summary>
        /// <value>The cell type.</value>
        public CellType? Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Gets or sets cell in line rich text.
        /// </summary>
        /// <value>The cell in line rich text.</value>
        public RichTextInline RichTextInline
        {
            get { return _RichTextInline; }
            set { _RichTextInline = value; }
        }

        /// <summary>
        /// Gets or sets the cell value.
        /// </summary>
        /// <value>The cell value.</value>
        public CellValue CellValue
        {
            get { return _CellValue; }
            set { _CellValue = value; }
        }

        /// <summary>
        /// Gets or sets external cell ref.
        /// <remarks>This property is intended for internal use.</remarks>
        /// </summary>
        /// <value>The external cell ref.</value>
        public int ExternalCellRef
        {
            get { return _ExternalCellRef; }
            set { _ExternalCellRef = value; }
        }

        /// <summary>
        /// Gets or sets the external style ref.
        /// </summary>
        /// <value>The external style ref.</value>
        public int ExternalStyleRef
        {
            // Throws InvalidOperationException if no external style ref was ever set.
            get { return (int)_ExternalStyleRef; }
            set { _ExternalStyleRef = value; }
        }

        /// <summary>
        /// Gets or sets the Style.
        /// <remarks>This property is intended for internal use.</remarks>
        /// </summary>
        /// <value>The Style.</value>
        public DerivedCellFormat Style
        {
            get { return _Style; }
            // Setting a style registers it in the shared cell formats and keeps the returned index
            // as its Id. The value must not be null, because it is dereferenced at once.
            set
            {
                _Style = value;
                SpreadSheetMLStyles mainStyles = SpreadSheetMLStyles.GetInstance();
                _Style.Id = mainStyles.CellFormats.Add(_Style);
                _Style.MainStyleRef = 0;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cell"/> class.
        /// </summary>
        public Cell()
            : base("c")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cell"/> class.
        /// </summary>
        /// <param name="newReference">The new reference.</param>
        public Cell(string newReference)
            : this()
        {
            _Reference = newReference;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cell"/> class.
        /// </summary>
        /// <param name="newReference">The new reference.</param>
        /// <param name="type">The cell type</param>
        public Cell(string newReference, CellType type)
            : this()
        {
            _Reference = newReference;
            _Type = type;
        }

        /// <summary>
        /// Generates the xml for this element.
        /// </summary>
        /// <returns></returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode nodeToReturn = null;

            // Runs before the emptiness check, so an external style ref alone can give the cell a
            // style attribute.
            AdjustStyleReferences();
            // A cell with nothing set writes no element and returns null.
            if (!string.IsNullOrEmpty(_Reference) || _Type != null || _Style != null || _RichTextInline != null || _CellValue != null)
            {
                nodeToReturn = base.Generate(parent);
                if (!String.IsNullOrEmpty(_Reference))
                {
                    XmlUtility.AddAttributeToNode(nodeToReturn, "r", _Reference);
                }

                if (_Type != null)
                {
                    // The cell type is written as its enum member's name.
                    XmlUtility.AddAttributeToNode(nodeToReturn, "t", _Type.ToString());
                }

                if (_Style != null)
                {
                    XmlUtility.AddAttributeToNode(nodeToReturn, "s", _Style.Id.ToString());
                }

                if (_RichTextInline != null)
                {
                    _RichTextInline.Generate(nodeToReturn);
                }

                if (_CellValue != null)
                {
                    _CellValue.Generate(nodeToReturn);
                }
            }

            return nodeToReturn;
        }

        #region Private Fields

        private string _Reference = null;

        private CellType? _Type = null;

        private RichTextInline _RichTextInline = null;

        private CellValue _CellValue = null;

        private int? _ExternalStyleRef = null;
        private int _ExternalCellRef = 0;

        private DerivedCellFormat _Style = null;

        #endregion Private Fields

        /// <summary>
        /// With an external style ref, picks the first shared format whose AlvivioStyleRef matches,
        /// replacing any style set earlier. Its Id becomes its index in Formats. With no match, the
        /// style is left as it was.
        /// </summary>
        private void AdjustStyleReferences()
        {
            SpreadSheetMLStyles mainStyles = SpreadSheetMLStyles.GetInstance();
            if (_ExternalStyleRef.HasValue)
            {
                foreach (DerivedCellFormat format in mainStyles.CellFormats.Formats)
                {
                    if (format.AlvivioStyleRef == (int)_ExternalStyleRef)
                    {
                        _Style = format;
                        _Style.Id = mainStyles.CellFormats.Formats.IndexOf(format);
                        _Style.MainStyleRef = 0;
                        break;
                    }
                }
            }
        }

        public void AssignLocation(int row, int column)
        {
            // Replaces any reference given to the constructor.
            _Reference = PackageUtility.GetCellReference(row, column);
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Orders cells by ExternalCellRef, which is 0 unless set. Throws for null or for a
            // non-Cell argument.
            Cell c = (Cell)obj;
            return this._ExternalCellRef.CompareTo(c._ExternalCellRef);
        }

        #endregion
    }
}
