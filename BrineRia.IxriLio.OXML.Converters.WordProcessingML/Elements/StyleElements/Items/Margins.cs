/*
 * Writes a w:pgMar element with all six margins as invariant-culture numbers, always emitting
 * every attribute, zeros included. The constructors supply the values: a default set, a
 * four-margin form with a fixed header and footer, and a form that takes only top and left.
 */
using System.Globalization;
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
	public class Margins:Element
	{
		#region fields
        private long _top ;
        private long _bottom;
        private long _right;
        private long _left;
        private long _header;
        private long _footer;
        #endregion	
		#region Properties
		public long Top
		{
			get { return _top; }
			set { _top = value; }
		}
		public long Bottom
		{
			get { return _bottom; }
			set { _bottom = value; }
		}
		public long Right
		{
			get { return _right; }
			set { _right = value; }
		}
		public long Left
		{
			get { return _left; }
			set { _left = value; }
		}
		public long Header
		{
			get { return _header; }
			set { _header = value; }
		}
		public long Footer
		{
			get { return _footer; }
			set { _footer = value; }
		}
		#endregion
		#region Contructor
    	/// <summary>
    	/// Defaults are top and bottom 1440, right and left 1800, header and footer 720; w:pgMar
    	/// counts in twentieths of a point, so 1440 is one inch.
    	/// </summary>
    	public Margins():this(1440, 1440, 1800, 1800)
		{									 
		}
		
		public Margins(long top, long bottom, long right, long left):base("w:pgMar")
		{
			this._top = top;
			this._bottom = bottom;
			this._right = right;
			this._left = left;
			_header=720;
			_footer=720;		
		}
		/// <summary>
		/// Only top and left are set here, so bottom, right, header and footer stay 0 and are
		/// written as 0.
		/// </summary>
		public Margins(long top, long left):base("w:pgMar")
		{
			this._top = top;		
			this._left = left;
		}
		#endregion
		#region Methods
		public override XmlNode Generate(XmlNode parent)
		{			
			XmlNode node=base.Generate(parent);	
			
			// The invariant culture keeps the digits free of locale formatting.
			XmlUtility.AddAttributeToNode(node, "w:bottom", _bottom.ToString(CultureInfo.InvariantCulture));
			XmlUtility.AddAttributeToNode(node, "w:top", _top.ToString(CultureInfo.InvariantCulture));		
			XmlUtility.AddAttributeToNode(node, "w:right", _right.ToString(CultureInfo.InvariantCulture));		
			XmlUtility.AddAttributeToNode(node, "w:left", _left.ToString(CultureInfo.InvariantCulture));
			XmlUtility.AddAttributeToNode(node, "w:header", _header.ToString(CultureInfo.InvariantCulture));		
			XmlUtility.AddAttributeToNode(node, "w:footer", _footer.ToString(CultureInfo.InvariantCulture));		
			
			return node;
		}
		#endregion
	}
}
