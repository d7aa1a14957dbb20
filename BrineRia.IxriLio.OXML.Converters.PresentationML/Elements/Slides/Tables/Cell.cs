/*
 * Builds one table cell as an a:tc node. Span and merge values become attributes only when set,
 * then the cell's text body and its properties are appended as children in that order. Paragraphs
 * go into the text body the cell owns through AddContent.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables
{
	/// <summary>
	///  a:tc (Table Cell)
	///  21.1.3.15 
	/// </summary>
	public class Cell : Element
	{
		/// <summary>
		/// Properties of cell
		/// </summary>
		public CellProperties Properties { get { return _Properties; } set { _Properties = value; } }
		/// <summary>
		/// The properties and the text body are both created with the cell, so Generate always
		/// writes both children, even for an empty cell.
		/// </summary>
		private CellProperties _Properties = new CellProperties();
		private DrawingTextBody _ShapeTextBody = new DrawingTextBody();

		/// <summary>
		///  Cell Constructor
		/// </summary>
		public Cell() : base("a:tc") {}

		/// <summary>
		///  Columns spannned by grid (optional)
		/// </summary>
		public int GridSpan { get { return _GridSpan.Value; } set { _GridSpan = value; } }
		/// <summary>
		/// Like the other span and merge fields, null means the attribute is left out; the public
		/// getter throws if it is read while unset.
		/// </summary>
		private int? _GridSpan;

		/// <summary>
		///  Horizontal Merge (optional) 
		/// </summary>
		public bool HorizontalMerge { get { return _HorizontalMerge.Value; } set { _HorizontalMerge = value; } }
		private bool? _HorizontalMerge;

		/// <summary>
		///  Rows spanned by grid 
		/// </summary>
		public int RowSpan { get { return _RowSpan.Value; } set { _RowSpan = value; } }
		private int? _RowSpan;

		/// <summary>
		///  Vertical Merge (optional) 
		/// </summary>
		public bool VerticalMerge { get { return _VerticalMerge.Value; } set { _VerticalMerge = value; } }
		private bool? _VerticalMerge;

		/// <summary>
		/// Cell text body
		/// </summary>
		public DrawingTextBody ShapeTextBody { get { return _ShapeTextBody; } set { _ShapeTextBody = value; } }

		/// <summary>
		/// Generate the XmlNode object:
		/// &lt;a:tc gridSpan= rowSpan= hMerge= vMerge=&gt;
		/// </summary>
		/// <param name="parent">XmlNode parent to attach this node</param>
		/// <returns>Generated node</returns>
		public override XmlNode Generate(XmlNode parent)
		{
			// Boolean flags are lowercased so the XML gets true or false rather than True or
			// False. The text body is generated before the properties, which fixes their order
			// inside a:tc.
			var node = base.Generate(parent);

			// The number of grid columns spanned by the cell 
			if (_GridSpan.HasValue) 
				XmlUtility.AddAttributeToNode(node, "gridSpan", _GridSpan.Value.ToString());

			// Horizontally merged cell indicator
			if (_HorizontalMerge.HasValue)
				XmlUtility.AddAttributeToNode(node, "hMerge", _HorizontalMerge.Value.ToString().ToLower());

			// Number of rows spanned by the cell
			if (_RowSpan.HasValue) 
				XmlUtility.AddAttributeToNode(node, "rowSpan", _RowSpan.Value.ToString());

			// Vertically merged cell indicator
			if(_VerticalMerge.HasValue) 
				XmlUtility.AddAttributeToNode(node, "vMerge", _VerticalMerge.Value.ToString().ToLower());

			// Add the cell content (Text)
			this._ShapeTextBody.Generate(node);

			// Add the cell properties
			this._Properties.Generate(node);

			return node;
		}

		/// <summary>
		/// Add paragraph to this table cell
		/// </summary>
		/// <param name="content">Paragraph element</param>
		public void AddContent(Paragraph content)
		{
			// Appends to whichever text body the cell holds now; paragraphs added before
			// ShapeTextBody is replaced stay with the old body and are not written.
			this._ShapeTextBody.Paragraphs.Add(content);
		}
	}
}
