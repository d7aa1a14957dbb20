using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements
{
    /// <summary>
    /// Base of the element builders. Generate appends a child with the tag name to the parent and
    /// returns it; overrides call it first and then add attributes and children.
    /// </summary>
    public abstract class Element
    {
        protected string _tagName;

        public Element(string tagName)
        {
            _tagName = tagName;
        }

        public string TagName { get { return _tagName; } set { _tagName = value; } }

        public virtual XmlNode Generate(XmlNode parent)
        {
            return Utilities.XmlUtility.AddChildToNode(parent, _tagName);
        }
    }
}
