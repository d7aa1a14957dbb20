/*
 * Writes the non-visual drawing properties of a group shape as an empty p:cNvGrpSpPr node under
 * the parent and returns that node; the override adds nothing beyond what the base Generate
 * produces.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
	/// <summary>
	/// Non Visual Group Shape Content.
	/// p:cNvGrpSpPr
	/// </summary>
	public class NonVisualGroupShapeDrawingProperties : Element
	{
		/// <summary>
		/// NonVisualGroupShapeDrawingProperties Constructor
		/// </summary>
		public NonVisualGroupShapeDrawingProperties() : base( "p:cNvGrpSpPr" ) { }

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
