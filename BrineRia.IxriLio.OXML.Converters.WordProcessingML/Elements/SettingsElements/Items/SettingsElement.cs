/*
 * Abstract base for settings items. It keeps the element's tag name and creates an empty node with
 * that name, which subclasses then fill with attributes.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements.Items
{
    public abstract class SettingsElement : IElement
    {
        private string _tagName;
        public string TagName
        {
            get
            {
                return _tagName;
            }
        }

        protected SettingsElement(string tagName)
        {
            this._tagName = tagName;
        }

        /// <summary>
        /// Generates the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>result xml node list</returns>
        public virtual XmlNode Generate(XmlNode parent)
        {
            XmlNode Node = null;
            // A null parent means no node is created and null is returned. Otherwise the new node
            // is appended as parent's last child.
            if (parent != null)
            {
                Node = XmlUtility.CreateNode(parent, _tagName);
                parent.AppendChild(Node);
            }

            return Node;
        }
    }

}
