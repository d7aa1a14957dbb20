/*
 * Writes a w:col element whose w:w and w:space attributes hold the column width and the space
 * after it as raw numbers, with no unit conversion.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    public class Column:Element
    {
		#region Fields
		private long? _width;
		private long? _space;
		#endregion

		#region Properties
		public long Width
		{
			get { return _width.Value; }
			set { _width = value; }
		}
		public long Space
		{
			get { return _space.Value; }
			set { _space = value; }
		}
		#endregion

		#region Constructor
		public Column(long width, long space):base("w:col")
		{
			_width = width;
			_space = space;												
		}
		#endregion

		#region Overloaded/SubGenerate
		public override XmlNode Generate(XmlNode parent)
		{
			XmlNode node=null;

			// The only constructor sets both values and the setters cannot clear them, so for this
			// class the check always passes and a node is always created.
			if(_width.HasValue && _space.HasValue)
			{
				node=base.Generate(parent);

				XmlUtility.AddAttributeToNode(node, "w:w", this._width.ToString());
				XmlUtility.AddAttributeToNode(node, "w:space", _space.ToString());
			}
			return node;
		}
		#endregion

		
    }
}
