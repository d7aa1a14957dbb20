/*
 * Writes an a:gridCol element whose w attribute is the column width, kept as a numeric string. An
 * empty width writes nothing and returns null. A width below PackageUtility.MinColWidth is raised
 * to that minimum, so no column narrower than the minimum is ever emitted.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items
{
    /// <summary>
    /// Represents an OOXML element that specifies the width allocation
    /// of a column under the parent table. Maps to the &lt;a:gridCol&gt; element of the OOXML markup.
    /// </summary>
    /// <example>
    /// The following OOXML would be represented by a 
    /// <see cref="GridCol"/> to specify a width of 1 inch:
    /// <verbatim>
    /// &lt;a:gridCol w="914400"/>
    /// </verbatim>
    /// </example>
    public class GridCol : Element
    {
        #region member variables
        /// <summary>
        /// Holds a whole number as text; it is parsed only when Generate runs.
        /// </summary>
        private string _width;
        #endregion

        #region properties
        public string Width
        {
            get { return this._width; }
            set { this._width = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Construct an <see cref="GridCol"/>.
        /// </summary>
        public GridCol() : base("a:gridCol")
        {
            // The empty default means a column built without a width produces no element.
            this._width = string.Empty;
        }
        /// <summary>
        /// Construct an <see cref="GridCol"/>.
        /// </summary>
        /// <param name="width">the width of the column</param>
        public GridCol(string width) : this()
        {
            // Running this() first sets the empty default, which this line then replaces.
            this._width = width;
        }
        /// <summary>
        /// Generates the OOXML element
        /// </summary>
        /// <param name="parent">the parent XML node to which this element should be appended</param>
        /// <returns>the <see cref="XmlNode"/> representing the OOXML element that was generated</returns>
        override public XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            // A null or empty width leaves node null and appends nothing.
            if (!string.IsNullOrEmpty(this._width))
            {
                node = base.Generate(parent);
                // long.Parse throws on text that is not a whole number. A smaller value is
                // replaced by the minimum's string; otherwise the caller's string is written
                // unchanged, so "914400" stays "914400".
                XmlUtility.AddAttributeToNode(node, "w", long.Parse(this._width) < PackageUtility.MinColWidth ? PackageUtility.MinColWidth.ToString() : this._width);
            }
            return node;
        }
        #endregion
    }
}
