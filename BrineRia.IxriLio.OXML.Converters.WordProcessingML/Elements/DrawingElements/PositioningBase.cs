/*
 * Builds a positioning element with a relativeFrom attribute, then optional wp:align and
 * wp:posOffset children and a nested Extent, in that order. Each part is optional and is written
 * only when set. The offset is passed through TwipsToEMU before it is written.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;


namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{	
	public class PositioningBase:Element
	{
		#region Fields
		/// <summary>
		/// Nullable fields mark parts that are not set; reading the matching property before it is
		/// assigned throws InvalidOperationException.
		/// </summary>
		private RelativeFrom? _RelativeFrom;
		private RelativeAlign? _RelativeAlign;
		private long? _PositionOffset;
		private Extent  _Extent;

		#endregion	

		#region Ctors
		public PositioningBase():base(""){}
		
		public PositioningBase(RelativeFrom relative, long offset):this()
		{
			_RelativeFrom =relative;
			_PositionOffset=offset;
		}
		#endregion	

		#region Properties
		public RelativeFrom RelativeFrom
		{
			get { return _RelativeFrom.Value; }
			set { _RelativeFrom = value; }
		}

		public RelativeAlign RelativeAlign
		{
			get { return _RelativeAlign.Value; }
			set { _RelativeAlign = value; }
		}
		public long PositionOffset
		{
			get { return _PositionOffset.Value; }
			set { _PositionOffset = value; }
		}
		public Extent Extent
		{
			get { return _Extent; }
			set { _Extent = value; }
		}
		#endregion

		public override XmlNode Generate(XmlNode parent)
		{
			XmlNode node= base.Generate(parent);
			
			if(_RelativeFrom.HasValue)
			{
				// ToString on the nullable gives the enum member's name, and that name becomes the
				// attribute value.
				XmlUtility.AddAttributeToNode(node, "relativeFrom", _RelativeFrom.ToString());
			}

			if(_RelativeAlign.HasValue)
			{
				XmlUtility.AddChildToNode(node, "wp:align", _RelativeAlign.ToString());
			}
			// The children come out as align, then posOffset, then extent because the checks run
			// in that order; reordering them changes the output.
			if(_PositionOffset.HasValue)
			{
				XmlUtility.AddChildToNode(node, "wp:posOffset", UnitConverterUtilityString.TwipsToEMU(_PositionOffset.Value));	
			}
			if(_Extent!=null)
			{			
				this._Extent.Generate(node);
			}
			
			return node;
		}
	}
}
