/*
 * Holds a table's grid columns and writes them as children of a w:tblGrid element, in the order
 * they were added.
 */
using System.Xml;
using System.Collections.ObjectModel;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
	/// <summary>
	/// Contains a list of grid cols. This element specifies a column in table layout
	/// </summary>
    public class TableGrid:Element
	{
		#region fields
		private Collection<GridCol> _cols;
		#endregion

		#region Constructor
		public TableGrid():base("w:tblGrid")
		{
			_cols=new Collection<GridCol>();
		}
		#endregion

		#region Properties
		public Collection<GridCol> Cols
		{
			get { return _cols; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Does the same as adding through Cols; nothing here rejects duplicates.
		/// </summary>
		public void AddCol(GridCol col)
		{
			_cols.Add(col);
		}
		public override XmlNode Generate(XmlNode parent)
		{
			XmlNode node=null;
			// An empty grid produces no element, and null is returned.
			if(_cols.Count!=0)
			{
				node=base.Generate(parent);
				foreach(GridCol item in _cols)
				{
					item.Generate(node);
				}
			}
			return node;
		}		
		#endregion
	}
}
