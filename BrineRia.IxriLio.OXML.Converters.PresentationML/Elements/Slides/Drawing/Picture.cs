/*
 * Writes a picture on a slide as a p:pic element. Its non-visual properties, picture fill and
 * shape properties become its children, each written by its own object when set.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing
{
	/// <summary>
	/// Represents a picture inserted inside a slide
	/// </summary>
	public class Picture : Element, IShapeTreeContent
	{
		#region Private Fields

		private PictureFill _PictureFill;
		private NonVisualPicProperties _NonVisualPicProperties;
		private ShapeProperties _ShapeProperties;


		#endregion

		#region Public Properties

		/// <summary>
		/// Picture fill
		/// </summary>
		public PictureFill PictureFill { get { return _PictureFill; } set { _PictureFill = value; } }

		/// <summary>
		/// Gets/Sets the non-visual picture properties.
		/// </summary>
		public NonVisualPicProperties NonVisualPicProperties { get { return _NonVisualPicProperties; } set { _NonVisualPicProperties = value; } }

		/// <summary>
		/// Shape properties.
		/// </summary>
		public ShapeProperties ShapeProperties { get { return _ShapeProperties; } set { _ShapeProperties = value; } }

		#endregion

		#region Constructors

		/// <summary>
		/// Creates an instance
		/// </summary>
		public Picture()
			: base("p:pic")
		{
		} 

		#endregion
	
		#region Public Methods

		/// <summary>
		/// Generates/serializes the xml representation fo this picture.
		/// </summary>
		/// <param name="parent">Parent xml node.</param>
		/// <returns></returns>
		public override XmlNode Generate(XmlNode parent)
		{
			XmlNode mainNode = base.Generate(parent);

			if (_PictureFill != null ||_NonVisualPicProperties != null || _ShapeProperties != null)
			{
				// Children are written in the order non-visual properties, fill, then shape
				// properties. This order differs from the field order and the null-check order,
				// and it is the order in which they appear in the output.
				if (_NonVisualPicProperties != null) _NonVisualPicProperties.Generate(mainNode);
				if (_PictureFill != null) _PictureFill.Generate(mainNode);
				if (_ShapeProperties != null) _ShapeProperties.Generate(mainNode);

			}
			// With nothing set, an empty p:pic element is still returned.
			return mainNode;
		} 

		#endregion
	}

}
