/*
 * Replaces a shape with a v:oval wrapped in a fresh Picture element and copies the replaced
 * shape's style onto the oval.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
	public class ShapeCircle:Element
	{
		#region Fields
		private Shape m_shapeToReplace;
		#endregion

		#region Overloaded/SubGenerate 

		public ShapeCircle(Shape shapeToReplace):base("v:oval")
		{
            m_shapeToReplace = shapeToReplace;
		}

		/// <summary>
		/// Generates <v:oval> Element
		/// </summary>
		/// <param name="parent"></param>
		/// <returns></returns>
		public override XmlNode Generate(XmlNode parent)
		{			
            // A new Picture node is created under parent on each call and the oval goes inside it.
            // The oval node is returned, not the picture.
            Picture pictureElement = new Picture();
            XmlNode pictureElementNode = pictureElement.Generate(parent);
			XmlNode node=base.Generate(pictureElementNode);
            // The shape passed to the constructor and its Style must both be non-null here.
            XmlUtility.AddAttributeToNode(node, "style", m_shapeToReplace.Style.Generate());
            return node;
		}
		#endregion
	}
}
