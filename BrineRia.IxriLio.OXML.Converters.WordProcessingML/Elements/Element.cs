using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements
{
    /// <summary>
    /// Base of the element classes. Generate appends a child named TagName (prefix included, which
    /// selects the namespace) to the parent and returns it; overrides call it first and fill the node.
    /// </summary>
    public abstract class Element : IElement
    {
        protected string _tagName;

        protected Element(string tagName)
        {
            this._tagName = tagName;
        }

        /// <summary>
        /// Gets or sets the tag name, prefix included, e.g. "w:p".
        /// </summary>
        public string TagName
        {
            get { return this._tagName; }
            set { this._tagName = value; }
        }

        public virtual XmlNode Generate(XmlNode parent)
        {
            return XmlUtility.AddChildToNode(parent, this._tagName);
        }
    }
}
