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
    /// Represents the top-level element within &lt;trPr>
    /// </summary>
    /// <example>
    /// Here is a shortened example from a typical document.xml for a row element; the markup tag &lt;trHeight> is for row height.
    /// <code>
    /// &lt;w:trPr>
    ///    &lt;w:trHeight w:val="520" w:rule="atLeast"/>
    /// &lt;/w:trPr>
    /// &lt;w:p>
    ///    &lt;w:pPr>
    ///        &lt;w:jc w:val="center"/>
    ///    &lt;/w:pPr>
    /// &lt;/w:p>
    /// </code>
    /// </example>
    public class RowHeight : Element
    {
        private Nullable<long> _val = null;
        private Nullable<HeightRule> _rule = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:RowHeight"/> class.
        /// </summary>
        public RowHeight()
            : base("w:trHeight")
        {
        }
        /// <summary>
        /// Height in Twentieths of a Point
        /// </summary>
        public long Value
        {
            get { return _val.Value; }
            set { _val = value; }
        }

        /// <summary>
        /// The Type of Rule for Height
        /// </summary>
        public HeightRule Rule
        {
            get { return _rule.Value; }
            set { _rule = value; }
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

            // A rule without a height writes nothing and returns null.
            if (_val.HasValue)
            {
                // With no rule given, the height is exact. The default is stored in the field, so
                // Rule returns exact after Generate and later calls keep it.
                if (!_rule.HasValue)
                {
                    _rule = HeightRule.exact;
                }
                node = base.Generate(parent);
                // InvariantCulture keeps the number free of culture-specific signs or separators,
                // so 520 is written as 520.
                XmlUtility.AddAttributeToNode(node, "w:val", _val.Value.ToString(CultureInfo.InvariantCulture));
                XmlUtility.AddAttributeToNode(node, "w:hRule", _rule.Value.ToString());
            }
            return node;
        }

        #endregion //Element Members
    }
}
