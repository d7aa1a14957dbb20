using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// The optional sheetFormatPr element. Each attribute is written only when its value has been
    /// set.
    /// </summary>
    public class SheetFormatProperties : Element
    {
        #region Fields (4)

        private int? _BaseColumnWidth;
        private double? _DefaultRowHeight;
        private double? _DefaultColumnWidth;
        private bool? _CustomHeight;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="SheetFormatProperties" /> class.
        /// </summary>
        public SheetFormatProperties()
            : base("sheetFormatPr")
        {
        }

        #endregion Constructors

        #region Properties (4)

        /// <summary>
        /// Gets or sets the base column width.
        /// </summary>
        /// <value>The base column width.</value>
        public int BaseColumnWidth
        {
            // Reading a value that was never set throws InvalidOperationException; the other
            // getters behave the same way.
            get { return _BaseColumnWidth.Value; }
            set { _BaseColumnWidth = value; }
        }

        /// <summary>
        /// Gets or sets the default row height.
        /// </summary>
        /// <value>The default row height.</value>
        public double DefaultRowHeight
        {
            get { return _DefaultRowHeight.Value; }
            set { _DefaultRowHeight = value; }
        }

        /// <summary>
        /// Gets or sets the default column width.
        /// </summary>
        /// <value>The default column width.</value>
        public double DefaultColumnWidth
        {
            get { return _DefaultColumnWidth.Value; }
            set { _DefaultColumnWidth = value; }
        }

        /// <summary>
        /// Gets or sets whether the row height is custom.
        /// </summary>
        /// <value><c>true</c> if the row height is custom.</value>
        public bool CustomHeight
        {
            get { return _CustomHeight.Value; }
            set { _CustomHeight = value; }
        }

        #endregion Properties

        #region Methods (1)

        /// <summary>
        /// Generates the XML node for Properties element.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            // When nothing is set, no element is written and null is returned, so callers must
            // accept a null result.
            if (_BaseColumnWidth.HasValue || _DefaultRowHeight.HasValue || _DefaultColumnWidth.HasValue || _CustomHeight.HasValue)
            {
                node = base.Generate(parent);
                if (_BaseColumnWidth.HasValue)
                {
                    XmlUtility.AddAttributeToNode(node, "baseColWidth", _BaseColumnWidth.ToString());
                }
                if (_DefaultRowHeight.HasValue)
                {
                    // Doubles go through PackageUtility.EnsureInvariantCulture, so the text does
                    // not follow the current culture.
                    XmlUtility.AddAttributeToNode(node, "defaultRowHeight", PackageUtility.EnsureInvariantCulture(_DefaultRowHeight));
                }
                if (_DefaultColumnWidth.HasValue)
                {
                    XmlUtility.AddAttributeToNode(node, "defaultColWidth", PackageUtility.EnsureInvariantCulture(_DefaultColumnWidth));
                }
                if (_CustomHeight.HasValue)
                {
                    // bool.ToString gives "True" or "False"; lowercasing produces the "true" or
                    // "false" form that XML booleans use.
                    XmlUtility.AddAttributeToNode(node, "customHeight", _CustomHeight.ToString().ToLower());
                }
            }
            return node;
        }

        #endregion Methods
    }
}
