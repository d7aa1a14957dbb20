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
    /// Represents the top-level element within &lt;tcPr>
    /// </summary>
    /// <example>
    /// Here is a shortened example from a typical document.xml for a cell element; the markup tag &lt;tcW> is for cell width.
    /// &lt;w:tcPr>
    ///    &lt;w:tcW w:w="3326" w:type="dxa"/>
    /// &lt;/w:tcPr>
    /// &lt;w:p>
    ///    &lt;w:pPr>
    ///        &lt;w:jc w:val="center"/>
    ///    &lt;/w:pPr>
    /// &lt;/w:p>
    /// </example>
    public class CellWidth : Element
    {
        private Nullable<long> _val = null;
        private Nullable<TableWidthUnit> _type = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:CellWidth"/> class.
        /// </summary>
        public CellWidth()
            : base("w:tcW")
        {
        }

        /// <summary>
        /// Cell width in Twentieths of a Point
        /// </summary>
        public long Value
        {
            get { return _val.Value; }
            set { _val = value; }
        }

        /// <summary>
        /// Unit of Table Width
        /// </summary> 
        public TableWidthUnit Unit 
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

            // A unit without a width writes nothing and returns null.
            if (_val.HasValue)
            {
                node = base.Generate(parent);
                // With no unit given, the width is auto. The default is stored, so Unit returns
                // auto after Generate instead of throwing.
                if (!_type.HasValue)
                {
                    _type = TableWidthUnit.auto;
                }
                // The width is written unconverted, so Value must already be in the chosen unit,
                // for example 3326 with dxa for twentieths of a point.
                XmlUtility.AddAttributeToNode(node, "w:w", _val.Value.ToString(CultureInfo.InvariantCulture));
                XmlUtility.AddAttributeToNode(node, "w:type", _type.Value.ToString());
            }
            return node;
        }

        #endregion //Element Members
    }
}
