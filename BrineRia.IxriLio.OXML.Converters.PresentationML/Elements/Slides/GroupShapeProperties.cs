/*
 * Writes the p:grpSpPr element for a group shape, with the group 2D transform as its only child.
 * The transform is created together with the properties object, so callers can adjust it in place
 * or replace it before Generate runs.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    /// <summary>
    /// Represents the &lt;p:grpSpPr&gt; element of the OOXML markup. Contains common shape and positional information.
    /// </summary>
    public class GroupShapeProperties : Element
    {
        #region member variables
        /// <summary>
        /// Created eagerly, so a default instance still writes a transform child.
        /// </summary>
        private GroupTwoDTransform _GroupTwoDTransform = new GroupTwoDTransform();
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets the <see cref="GroupTwoDTransform"/> element for
        /// the group shape. 
        /// </summary>
        public GroupTwoDTransform GroupTwoDTransform
        {
            get { return this._GroupTwoDTransform; }
            set { this._GroupTwoDTransform = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Constructs a <see cref="GroupShapeProperties"/> element that represents the &lt;p:grpSpPr&gt; element OOXML element.
        /// </summary>
        public GroupShapeProperties() : base("p:grpSpPr")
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
            // The transform's own element is appended as the single child of grpSpPr.
            this._GroupTwoDTransform.Generate(node);
            return node;
        }
        #endregion
    }
}
