/*
 * Writes a shape's properties as a p:spPr node whose children follow a fixed order: transform,
 * preset geometry, fill, then outline. Each child is written only when it is set.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
	/// <summary>
	/// a:spPr (Shape Properties)
	/// § 5.1.2.1.23
	/// </summary>
	public class ShapeProperties : Element
	{
		private TwoDTransform _TwoDTransform;
		private PresetGeometry _PresetGeometry;
		private SolidFill _BgColor;
		/// <summary>
		/// When true, Generate writes a new NoFill element and ignores BgColor.
		/// </summary>
		private bool _NoFill;
		private Outline _Outline;

		/// <summary>
		/// ShapProperties Class Constructor
		/// </summary>
		public ShapeProperties() : base("p:spPr") { }

		/// <summary>
		/// Describes the transform
		/// </summary>
		public TwoDTransform TwoDTransform { get { return _TwoDTransform; } set { _TwoDTransform = value; } }

		/// <summary>
		/// Describes a geometry
		/// </summary>
		public PresetGeometry PresetGeometry { get { return _PresetGeometry; } set { _PresetGeometry = value; } }

		/// <summary>
		/// Describes Solid Hex Color
		/// </summary>
		public SolidFill BgColor { get { return _BgColor; } set { _BgColor = value; } }

		/// <summary>
		/// Describes no background color
		/// </summary>
		public bool NoBgFill { get { return _NoFill; } set { _NoFill = value; } }

		/// <summary>
		/// Describes the outline
		/// </summary>
		public Outline Outline { get { return _Outline; } set { _Outline = value; } }

		/// <summary>
		/// Generate the XmlNode and the ChildElements
		/// </summary>
		/// <param name="parent">Parent Node</param>
		/// <returns>XmlNode with children nodes</returns>
		public override XmlNode Generate(XmlNode parent)
		{
			var node = base.Generate(parent);

			if (_TwoDTransform != null)
			{
				this._TwoDTransform.Generate( node );
			}

			if (_PresetGeometry != null)
			{
				this._PresetGeometry.Generate( node );
			}

			// NoBgFill takes precedence over BgColor, so at most one fill child is written; with
			// neither set, the shape gets no fill element.
			if (_NoFill)
			{
				new NoFill().Generate( node );
			}
			else if (_BgColor != null)
			{
				this._BgColor.Generate( node );
			}

			if ( _Outline != null )
			{
				this._Outline.Generate( node );
			}
			return node;
		}
	}
}
