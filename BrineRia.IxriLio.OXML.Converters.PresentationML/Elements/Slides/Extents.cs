/*
 * Holds an object's width and height and writes them as the cx and cy attributes of an a:ext
 * element, converting from twips to EMUs. For a line shape, a direction and a length can be given
 * instead, and Generate rewrites width and height from them before writing.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    /// <summary>
    /// Represents the width and height of an object.
    /// </summary>
    public class Extents : Element
    {
		#region Private Fields
		private long? _Width;
		private long? _Height;

		/// <summary>
		/// A null direction means an ordinary box; once a direction is set, Generate treats the
		/// object as a line.
		/// </summary>
		private LineShapeDirection? _LineShapeDirection;
		private long _LineShapeLength;
		#endregion

		#region Constructors

		/// <summary>
		/// Creates an instance
		/// </summary>
		public Extents()
			: base("a:ext")
		{
			// Starting at zero means cx and cy are written even when width and height are never
			// set.
			_Width = 0;
			_Height = 0;
		}

		/// <summary>
		/// Creates an instance
		/// </summary>
        /// <param name="w">The width value.</param>
        /// <param name="h">The height value.</param>
        public Extents(long w, long h)
            : base("a:ext")
        {
            _Width = w;
            _Height = h;
        }

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets/Sets width value.
		/// </summary>
		public long Width { get { return _Width.Value; } set { _Width = value; } }

		/// <summary>
		/// Gets/Sets height value.
		/// </summary>
		public long Height { get { return _Height.Value; } set { _Height = value; } }

		/// <summary>
		/// Gets/Sets line shap direction.
		/// </summary>
		public LineShapeDirection LineShapeDirection
		{
			get { return _LineShapeDirection.Value; }
			set { _LineShapeDirection = value; }
		}

		/// <summary>
		/// Gets/Sets line shape length.
		/// </summary>
		public long LineShapeLength { get { return _LineShapeLength; } set { _LineShapeLength = value; } }

		#endregion

		#region Public Methods
		
		/// <summary>
		/// Generates/serializes the xml representation of this object.
		/// </summary>
		/// <param name="parent">The parent xml node.</param>
		/// <returns></returns>
		public override XmlNode Generate(XmlNode parent)
		{
			XmlNode mainNode = base.Generate(parent);

			// if line shape, we need to re-adjust positions
			if (_LineShapeDirection != null)
			{
				// Overwrites _Width and _Height for good, so Width and Height read afterwards
				// return the line-derived values.
				ReAdjustPositions();
			}


			if (_Width != null)
			{
				// Values are stored in twips and converted only at write time, by
				// UnitConverterUtilityString.TwipsToEMU.
				XmlUtility.AddAttributeToNode(mainNode, "cx", UnitConverterUtilityString.TwipsToEMU(_Width.Value));
			}
			if (_Height != null)
			{
				XmlUtility.AddAttributeToNode(mainNode, "cy", UnitConverterUtilityString.TwipsToEMU(_Height.Value)); 
			}
            return mainNode;
        } 

		#endregion

		#region Private Methods

		private void ReAdjustPositions()
		{
			// The fallback to horizontal is never reached from Generate, which calls this only
			// when a direction is set.
			if (_LineShapeDirection == null)
				_LineShapeDirection = Slides.LineShapeDirection.horizontal;

				switch (_LineShapeDirection.Value)
				{
					// A horizontal line of length 1440 becomes width 1440 and height 0; a vertical
					// line of the same length becomes width 0 and height 1440.
					case Slides.LineShapeDirection.horizontal:
						_Height = 0;
						_Width = _LineShapeLength;
						break;
					case Slides.LineShapeDirection.vertical:
						_Width = 0;
						_Height = _LineShapeLength;
						break;
					default:
						break;
				}
				
		}

		#endregion
	}

}
