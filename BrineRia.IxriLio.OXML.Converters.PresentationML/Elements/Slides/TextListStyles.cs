/*
 * Writes the list-style holder of a text body as an empty a:lstStyle node under the parent and
 * returns it; the override adds no attributes or children beyond the base Generate.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
	/// <summary>
	/// Defines the list of text styles associated with a text body ( p:txBody) such as the shape (p:sp) element.
	/// § 7.2.3.6
	/// </summary>
	public class TextListStyles : Element
	{
		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public TextListStyles() : base("a:lstStyle") {}

		/// <summary>
		/// Generate the XmlNode object
		/// </summary>
		/// <param name="parent">XmlNode parent to attach this node</param>
		/// <returns>Generated node</returns>
		public override XmlNode Generate(XmlNode parent)
		{
			return base.Generate(parent);
		}
	}
}
