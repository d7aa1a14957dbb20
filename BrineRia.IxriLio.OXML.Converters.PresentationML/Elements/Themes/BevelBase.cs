/*
 * Writes an element carrying optional w and h attributes, and writes it only when at least one of
 * them is set.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
	public class BevelBase : Element
	{
		private int? _Height;
		private int? _Width;

		/// <summary>
		/// Inherite constructor from Element using root name as empty.
		/// </summary>
		public BevelBase() : base("") { }

		/// <summary>
		/// h - Height
		/// </summary>
		public int Height { get { return _Height.Value; } set { _Height = value; } }
		
		/// <summary>
		/// w - Width
		/// </summary>
		public int Width { get { return _Width.Value; } set { _Width = value; } }

		/// <summary>
		///  Generates this element
		/// </summary>
		/// <param name="parent">Parent</param>
		///<returns>XmlNode catpured</returns>
		public override XmlNode Generate(XmlNode parent)
		{
			XmlNode node = null;
			// With neither width nor height set, nothing is appended and null is returned. The tag
			// comes from TagName, which the constructor leaves empty.
			if (_Width.HasValue || _Height.HasValue)
			{
				node = base.Generate(parent);

				// Width is written before height.
				if(_Width.HasValue)
					Utilities.XmlUtility.AddAttributeToNode(node, "w", _Width.ToString());

				if (_Height.HasValue)
					Utilities.XmlUtility.AddAttributeToNode(node, "h", _Height.ToString());
			}
			return node;
		}
	}
}
