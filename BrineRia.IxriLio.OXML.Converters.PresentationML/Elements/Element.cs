/*
 * Base of every element class. It stores the prefixed tag name, and Generate creates an element
 * with that name in the namespace its prefix selects, then appends it to the parent. Subclasses
 * call base.Generate first and add their attributes and children to the node it returns, so one
 * tree is built by nested Generate calls.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements
{
    /// <summary>
    /// Represents a generic element in the OOXML format.
    /// </summary>
    abstract public class Element : IElement
    {
        /// <summary>
        /// Holds the prefix as well as the local name, because the prefix alone decides the
        /// namespace in XmlUtility; subclasses such as ThemeColorBase assign it after construction.
        /// </summary>
        protected string _tagName;

        /// <summary>
        /// Gets or sets the tag name to be used for the generated element
        /// </summary>
        public string TagName
        {
            get { return this._tagName; }
            set { this._tagName = value; }
        }

        /// <summary>
        /// Constructs an <see cref="Element"/> with the required tag name to use for creation.
        /// </summary>
        /// <param name="tagName">the name of the element that will be generated</param>
        public Element(string tagName)
        {
            this._tagName = tagName;
        }

        #region IElement Members
        /// <summary>
        /// Generates the represented OOXML element
        /// </summary>
        /// <param name="parent">the XML node to act as the parent of the generated element</param>
        /// <returns>the <see cref="XmlNode"/> of the newly generated element</returns>
        virtual public XmlNode Generate(XmlNode parent)
        {
            // The parent must be non-null, because the new node is appended to it straight away.
            XmlNode newNode = XmlUtility.CreateNode(parent, this._tagName);
            parent.AppendChild(newNode);
            return newNode;
        }
        #endregion
    }
}
