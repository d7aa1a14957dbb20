/*
 * Writes a wp:extent element whose cx and cy attributes are the width and height passed through
 * TwipsToEMU. Each dimension is optional, and the element appears only when at least one of them
 * is set.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;


namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{	
	public class Extent:Element
	{
		#region Fields
		/// <summary>
		/// Null means unset, so the Width and Height getters throw InvalidOperationException until
		/// a value is assigned.
		/// </summary>
		private long? _Width;
		private long? _Height;
		#endregion	

		#region Ctors
		public Extent():base("wp:extent"){}
		
		public Extent(long w, long h):this()
		{
			_Width=w;
			_Height=h;
		}
		#endregion	

		#region Properties
		public long Width
		{
			get { return _Width.Value; }
			set { _Width = value; }
		}
		public long Height
		{
			get { return _Height.Value; }
			set { _Height = value; }
		}	
		#endregion
		
		#region methods
		public override XmlNode Generate(XmlNode parent)
		{
			XmlNode node=null;			
			// With neither dimension set, no node is created and null is returned, so callers must
			// handle null.
			if (_Width.HasValue || _Height.HasValue)
			{
				node= base.Generate(parent);
				
				if (_Width.HasValue)
				{
					XmlUtility.AddAttributeToNode(node,"cx", UnitConverterUtilityString.TwipsToEMU(_Width.Value));
				}
				if (_Height.HasValue)
				{					
					XmlUtility.AddAttributeToNode(node,"cy",UnitConverterUtilityString.TwipsToEMU(_Height.Value));
				}
			}
			return node;
		}

		#endregion
	}
}
