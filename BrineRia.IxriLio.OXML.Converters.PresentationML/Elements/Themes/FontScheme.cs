/*
 * Writes the a:fontScheme element with its name attribute, then the major font category and the
 * minor font category as children, in that order. Both categories are created together with the
 * scheme and exposed without setters, so callers configure them in place before Generate runs. The
 * name defaults to "Office" unless replaced.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    /// <summary>
    /// Represents the &lt;a:fontScheme&gt; element of the OOXML markup.
    /// Contains the <see cref="FontCategory"/> elements that are used to retrieve the Latin font.
    /// </summary>
    public class FontScheme : Element
    {
        #region member variables
        /// <summary>
        /// Used as the name attribute, which Generate writes on every call.
        /// </summary>
        private string _Name = "Office";
        /// <summary>
        /// Created eagerly, so Generate can call both categories without null checks.
        /// </summary>
        private FontCategory _MajorFonts = new FontCategory(FontCategoryType.Major);
        private FontCategory _MinorFonts = new FontCategory(FontCategoryType.Minor);
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets the name of the font scheme.
        /// Mapped to the 'name' attribute of the OOXML element
        /// </summary>
        public string Name
        {
            get {return this._Name; }
            set { this._Name = value; }
        }
        /// <summary>
        /// Gets the <see cref="FontCategory"/> OOXML element that contains the name of the major font.
        /// </summary>
        public FontCategory MajorFonts
        {
            // Read-only reference: callers change the returned object rather than replacing it.
            get { return this._MajorFonts; }
        }
        /// <summary>
        /// Gets the <see cref="FontCategory"/> OOXML element that contains the name of the minor font.
        /// </summary>
        public FontCategory MinorFonts
        {
            get { return this._MinorFonts; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Constructs an <see cref="FontScheme"/> that represents the OOXML &lt;a:fontScheme&gt; element.
        /// </summary>
        public FontScheme() : base("a:fontScheme")
        {
        }
        /// <summary>
        /// Generates the OOXML element
        /// </summary>
        /// <param name="parent">the <see cref="XmlNode"/> to which this element will be appended</param>
        /// <returns>the <see cref="XmlNode"/> of the element that was generated</returns>
        override public XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "name", this._Name);
            // The major category is written before the minor one; swapping these calls would swap
            // the child order.
            this._MajorFonts.Generate(node);
            this._MinorFonts.Generate(node);
            return node;
        }
        #endregion
    }
}
