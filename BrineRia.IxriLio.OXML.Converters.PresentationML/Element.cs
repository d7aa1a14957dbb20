/*
 * Base for the element builders. It keeps a tag name, and its Generate appends a child with that
 * tag to the parent and returns it, so overrides call it first and then add attributes and
 * children to the returned node.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML
{
	/// <summary>
	/// XmlElement abstract wrapper class
	/// </summary>
	public abstract class Element : IElement
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public Element(string tagName)
		{
			_tagName = tagName;
		}

		/// <summary>
		/// Element tag name
		/// </summary>
		public string TagName { get { return _tagName; } set { _tagName = value; } }
		/// <summary>
		/// Element tag name
		/// </summary>
		protected string _tagName;

		/// <summary>
		/// Creates a node based on the current element
		/// </summary>
		public virtual XmlNode Generate(XmlNode parent)
		{
			return Utilities.XmlUtility.AddChildToNode(parent, this._tagName);
		}
	}
}
