/*
 * Writes the a:bgFillStyleLst element and, under it, one child per fill in the collection, in list
 * order. An empty collection gives an element with no children. The element's shape is the same as
 * FillStyleList's; only the tag name differs.
 */
using System.Collections.Generic;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    /// <summary>
    /// Represents the &lt;a:bgFillStyleLst&gt; element of the OOXML markup.
    /// Contains the <see cref="IFill"/> references for the theme.
    /// </summary>
    public class BackgroundFillStyleList : Element
    {
        #region member variables
        /// <summary>
        /// Exposed directly so callers add fills; the insertion order becomes the child order.
        /// </summary>
        private List<IFill> _FillCollection = new List<IFill>();
        #endregion

        #region properties
        /// <summary>
        /// Gets a collection of <see cref="IFill"/> elements
        /// </summary>
        public List<IFill> FillCollection
        {
            get { return this._FillCollection; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Constructs a <see cref="BackgroundFillStyleList"/> class
        /// that represents the OOXML markup for the &lt;a:bgFillStyleLst&gt; element.
        /// </summary>
        public BackgroundFillStyleList() : base("a:bgFillStyleLst")
        {
        }
        /// <summary>
        /// Generates the OOXML element and all of its children.
        /// </summary>
        /// <param name="parent">the parent node to which this element will be appended</param>
        /// <returns>the <see cref="XmlNode"/> representing the root of the OOXML element that was generated</returns>
        override public XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            foreach (IFill fill in this._FillCollection)
            {
                // Each fill appends its own element, so the kind of fill decides the child's tag.
                fill.Generate(node);
            }
            return node;
        }
        #endregion
    }
}
