/*
 * Builds one table row as an a:tr node: an optional height attribute followed by its cells,
 * generated in the order they were added.
 */
using System.Collections.Generic;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables
{
	/// <summary>
	///  a:tr (Table Row)
	///  21.1.3.16  
	/// </summary>
	public class Row : Element
	{
		/// <summary>
		/// Height of table row (must be positive)
		/// </summary>
		public long Height { get { return _Height.Value; } set { _Height = value; } }
		/// <summary>
		/// Null means no h attribute is written; the Height getter throws if it is read while
		/// unset.
		/// </summary>
		private long? _Height;
		
		/// <summary>
		/// List of table cells
		/// </summary>
		public System.Collections.ObjectModel.Collection<Cell> Cells { get { return this._Cells; } }
		/// <summary>
		/// The property has no setter, but the collection it returns can be changed directly as
		/// well as through AddCell.
		/// </summary>
		private System.Collections.ObjectModel.Collection<Cell> _Cells = new System.Collections.ObjectModel.Collection<Cell>();

		/// <summary>
		///  Row Constructor
		/// </summary>
		public Row() : base("a:tr") {}

		/// <summary>
		///  Row Constructor (with height)
		/// </summary>
		public Row(long height) : this()
		{
			// Chains to the default constructor so the a:tr tag is set before the height is
			// stored.
			this._Height = height;
		}

		/// <summary>
		///  Get current Cell (last Cell added)
		/// </summary>
		public Cell CurrentCell { get { return this._Cells[this._Cells.Count - 1]; } }

		/// <summary>
		/// Add a new table cell to current row
		/// </summary>
		/// <param name="cell">Cell element</param>
		public void AddCell(Cell cell)
		{
			this._Cells.Add( cell );
		}

		/// <summary>
		/// Generate the XmlNode object
		/// </summary>
		/// <param name="parent">XmlNode parent to attach this node</param>
		/// <returns>Generated node</returns>
		public override XmlNode Generate(XmlNode parent)
		{
			// A height below PackageUtility.MinRowHeight is written as MinRowHeight and any other
			// height is written as given, so the written value is never below that limit.
			var node = base.Generate(parent);

			// The height of the grid row must be specified with a positive value.
			if (_Height.HasValue)
				XmlUtility.AddAttributeToNode(node, "h", _Height.Value < PackageUtility.MinRowHeight ? 
					  PackageUtility.MinRowHeight.ToString() : _Height.Value.ToString());

			// Generate each cell
			foreach (Cell cell in this._Cells)
			{
				cell.Generate( node );
			}

			return node;
		}
	}
}
