#region Using Directives

using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;
using System.Globalization;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Represents the &lt;tblLayout> element within &lt;tblPr>.
    /// </summary>
    public class TableLayout : Element
    {
        private Nullable<TableLayoutType> _type = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:TableLayout"/> class.
        /// </summary>
        public TableLayout()
            : base("w:tblLayout")
        {
        }

        /// <summary>
        /// Type of the Table Layout
        /// </summary>
        public TableLayoutType Type
        {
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

            // Nothing is written until Type is set, and Generate then returns null.
            if (_type.HasValue)
            {
                node = base.Generate(parent);
                // Enum names are lowercased, so they must match the schema values once lowercased.
                // Reading Type before it is set throws.
                XmlUtility.AddAttributeToNode(node, "w:type", _type.Value.ToString().ToLower(CultureInfo.InvariantCulture));
            }
            return node;
        }

        #endregion //Element Members
    }
}
