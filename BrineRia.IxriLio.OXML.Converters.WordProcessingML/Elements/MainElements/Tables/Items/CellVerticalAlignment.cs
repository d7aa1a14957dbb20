#region Using Directives

using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Represents the top-level element within &lt;tcPr>.
    /// </summary>
    /// <example>
    /// Here is a shortened example from a typical document.xml for a cell element; the markup tag &lt;vAlign> is for alignment.
    /// <code>
    /// &lt;w:tcPr>
    ///    &lt;w:tcW w:w="3326" w:type="dxa"/>
    ///    &lt;w:vAlign w:val="center"/>
    /// &lt;/w:tcPr>
    /// &lt;w:p>
    ///    &lt;w:pPr>
    ///        &lt;w:jc w:val="center"/>
    ///    &lt;/w:pPr>
    /// &lt;/w:p>
    /// </code>
    /// </example>
    public class CellVerticalAlignment : Element
    {
        private Nullable<TableVerticalAlignmentType> _type = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:CellVerticalAlignment"/> class.
        /// </summary>
        public CellVerticalAlignment()
            : base("w:vAlign")
        {
        }

        /// <summary>
        /// Type of Cell Vertical Alignment
        /// </summary>
        /// <value>The type of the alignment.</value>
        public TableVerticalAlignmentType AlignmentType
        {
            // Reading AlignmentType before it is set throws InvalidOperationException.
            get { return _type.Value; }
            set { _type = value; }
        }

        #region Element Members

        /// <summary>
        /// Generates the XML node of this element under the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>
        /// XmlNode
        /// </returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;

            // With no alignment set, nothing is appended and null is returned, so callers must
            // accept a null node.
            if (_type.HasValue)
            {
                node = base.Generate(parent);
                // The enum member name is written as is, so names must match the schema values,
                // such as center in the example above.
                XmlUtility.AddAttributeToNode(node, "w:val", _type.Value.ToString());
            }
            return node;
        }

        #endregion //Element Members
    }
}
