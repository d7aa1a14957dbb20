/*
 * Writes an a:graphicFrameLocks element carrying a noGrp attribute. The value starts at 1, so an
 * untouched instance produces noGrp="1", and any assigned integer is written as its decimal text.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    /// <summary>
    /// Represents the &lt;a:graphicFrameLocks&gt; element of the OOXML markup.
    /// </summary>
    public class GraphicFrameLocks : Element
    {
        #region member variables
        /// <summary>
        /// It can only be assigned from the initializer and from the int setter, so it is never
        /// null and Generate writes noGrp on every call.
        /// </summary>
        private int? _NoGroup = 1;
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets whether this group of shapes should be locked.
        /// Maps to the 'noGrp' attribute of the OOXML markup.
        /// </summary>
        public int NoGroup
        {
            // Cannot fail, because the field always holds a value.
            get { return this._NoGroup.Value; }
            set { this._NoGroup = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Constructs a <see cref="GraphicFrameLocks"/> class
        /// that represents the &lt;a:graphicFrameLocks&gt; element of the OOXML markup.
        /// </summary>
        public GraphicFrameLocks() : base("a:graphicFrameLocks")
        {
        }
        /// <summary>
        /// Generates the OOXML element
        /// </summary>
        /// <param name="parent">the parent <see cref="XmlNode"/> to which this element will be appended</param>
        /// <returns>the <see cref="XmlNode"/> of the element that was generated</returns>
        override public XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            if (this._NoGroup != null)
            {
                // Written as plain decimal text, for example "1".
                XmlUtility.AddAttributeToNode(node, "noGrp", this._NoGroup.Value.ToString());
            }
            return node;
        }
        #endregion
    }
}
