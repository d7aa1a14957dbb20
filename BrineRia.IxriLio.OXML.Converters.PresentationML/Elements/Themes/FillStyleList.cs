/*
 * Writes the a:fillStyleLst element and, under it, one child per fill in the collection, in list
 * order. The element is written even when the list is empty, in which case it has no children.
 */
using System.Collections.Generic;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    /// <summary>
    /// Represents the &lt;a:fillStyleLst&gt; element of the OOXML markup.
    /// Contains the <see cref="IFill"/> references for the theme.
    /// </summary>
    public class FillStyleList : Element
    {
        #region member variables
        /// <summary>
        /// Exposed directly so callers add fills to it; the insertion order becomes the output
        /// order.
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
        /// Constructs a <see cref="FillStyleList"/> class
        /// that represents the OOXML markup for the &lt;a:fillStyleLst&gt; element.
        /// </summary>
        public FillStyleList() : base("a:fillStyleLst")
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
                // Each fill writes its own element under the list node, so the kind of fill
                // decides the tag.
                fill.Generate(node);
            }
            return node;
        }
        #endregion
    }
}
