/*
 * Writes a connector shape as a p:cxnSp element that holds its non-visual properties, shape
 * properties and style, each supplied as an object that writes itself. Through IShapeTreeContent
 * the class also serves as shape tree content.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
	/// <summary>
	/// Represents a connection shape
	/// </summary>
	public class ConnectionShape : Element, IShapeTreeContent
	{
		#region Private Fields
		/// <summary>
		/// All children start as null and are written only if set.
		/// </summary>
		private NonVisualConnectorShapeProp _NonVisualConnectorShapeProp;
		private ShapeProperties _ShapeProperties;

		private ShapeStyle _ShapeStyle;
		#endregion


		#region Public Properties

		/// <summary>
		/// Gets/Sets non-visual connection shape properties
		/// </summary>
		public NonVisualConnectorShapeProp NonVisualConnectorShapeProp { get { return _NonVisualConnectorShapeProp; } set { _NonVisualConnectorShapeProp = value; } }

		/// <summary>
		/// Gets/Sets connection shape visual properties.
		/// </summary>
		public ShapeProperties ShapeProperties { get { return _ShapeProperties; } set { _ShapeProperties = value; } }

		/// <summary>
		/// Specifies the visual style of a connection shape.
		/// </summary>
		public ShapeStyle ShapeStyle { get { return _ShapeStyle; } set { _ShapeStyle = value; } }

		#endregion

		#region Constructors

		/// <summary>
		/// Creates an instance
		/// </summary>
		public ConnectionShape()
			: base("p:cxnSp")
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Generates/serializes the xml representation of this connection shape
		/// </summary>
		/// <param name="parent">The parent xml node.</param>
		/// <returns></returns>
		public override XmlNode Generate(XmlNode parent)
		{
			// The p:cxnSp element is created first. Children follow in a fixed order: non-visual
			// properties, shape properties, then style. With none set, the element stays empty.
			XmlNode mainNode = base.Generate(parent);

			// Check if are any childs
			if (_NonVisualConnectorShapeProp != null || _ShapeProperties != null || _ShapeStyle != null)
			{
				// generate child
				if (_NonVisualConnectorShapeProp != null) _NonVisualConnectorShapeProp.Generate(mainNode);
				if (_ShapeProperties != null) _ShapeProperties.Generate(mainNode);
				if (_ShapeStyle != null) _ShapeStyle.Generate(mainNode);
			}

			// Returns the shape element so that the caller can keep working with it.
			return mainNode;
		} 
		#endregion
	}

}
