using System;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Table width in the w:tblPr (Table Properties).
    /// </summary>
    public class TableWidth : Element
    {
        private string _width;
        private TableWidthUnit? _type;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TableWidth()
            : base("w:tblW")
        {
            Width = string.Empty;
        }

        public string Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public TableWidthUnit Type
        {
            // This throws InvalidOperationException until a unit is set.
            get { return _type.Value; }
            set { _type = value; }
        }

        /// <summary>
        /// See <see cref="Elements.Element"/>
        /// </summary>
        /// <param name="parent">Parent element to append this element to.</param>
        /// <returns>Returns the generated element as an XmlNode.</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;

            // The element is written when a unit is set or the width is empty. A non-empty width
            // with no unit writes nothing and returns null.
            if (string.IsNullOrEmpty(_width) || _type.HasValue)
            {
                node = base.Generate(parent);

                if (!_type.HasValue)
                {
                    // The value is stored back, so after Generate the Type property returns auto
                    // instead of throwing.
                    _type = TableWidthUnit.auto;
                }

                XmlUtility.AddAttributeToNode(node, "w:w", _width);
                XmlUtility.AddAttributeToNode(node, "w:type", _type.Value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
            return node;
        }
    }
}
