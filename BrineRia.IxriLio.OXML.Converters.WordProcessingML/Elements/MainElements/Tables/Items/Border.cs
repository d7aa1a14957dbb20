/*
 * Base for border elements whose tag name comes from the subclass. Generate writes w:val as the
 * lowercase line style name, w:sz through TwipsToEigthPoint and w:space through TwipsToPoints,
 * then lets the ColorAttrib add itself under the tag name w:color.
 */
using System;
using System.Xml;
using System.Globalization;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    public abstract class Border: Element
    {
		#region Fields
		private long? _space;      
		/// <summary>
		/// Starts non-null, so Generate creates the node unless Color has been set to null.
		/// </summary>
		private	ColorAttrib _color= new ColorAttrib();
		private long? _size;
		private LineStyle? _val;		
		#endregion

        
		#region Constructors
		protected Border(string borderId):base(borderId)
		{}

		#endregion
	       
		#region Properties
		public long Space
		{
			get { return _space.Value; }
			set { _space = value; }
		}

		public ColorAttrib Color
		{
			get  { return _color;}
			set  { _color = value; }
		}
		public long Size
		{
			get { return _size.Value; }
			set { _size = value; }
		}

		public LineStyle BorderStyle
		{
			get { return _val.Value; }
			set { _val = value; }
		}	
		#endregion

		#region Methods
		public override XmlNode Generate(XmlNode parent)
		{
			XmlNode node=null;
			if ( _color!=null || _space.HasValue || _size.HasValue 
				|| _val.HasValue )
			{
				node = base.Generate(parent);				

				if (_val.HasValue)
				{
					// The invariant culture keeps the lowercasing independent of the machine's
					// locale.
					XmlUtility.AddAttributeToNode(node, "w:val", _val.Value.ToString().ToLower(CultureInfo.InvariantCulture));
				}
				if (_size.HasValue)
				{
					XmlUtility.AddAttributeToNode(node, "w:sz", UnitConverterUtilityString.TwipsToEigthPoint(_size.Value));
				}
				if (_space.HasValue)
				{					
					XmlUtility.AddAttributeToNode(node, "w:space", UnitConverterUtilityString.TwipsToPoints(_space.Value));
				}
				if (_color != null)
				{
					// The color's tag name is overwritten on every call, so any other name set on
					// it is lost.
					_color.TagName = "w:color";
					// node becomes whatever the color's Generate returns, and that is what the
					// caller receives.
					node=_color.Generate(node);
				}
			}
			return node;
		}

		#endregion
	}
}
