/*
 * Wraps a graphic data object in an a:graphic node and writes the wrapper only when data is
 * present.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
	/// <summary>
	///  a:graphic (Graphic Object)
	///  21.1.2.2.16
	/// </summary>
	public class Graphic : Element
	{
		/// <summary>
		///  Graphic Object Data List
		/// </summary>
		public IGraphicData Data { get { return _Data; } set { _Data = value; } }
		private IGraphicData _Data;

		/// <summary>
		///  Graphic Constructor
		/// </summary>
		public Graphic() : base("a:graphic") {}

		/// <summary>
		/// Generate the XmlNode object
		/// </summary>
		/// <param name="parent">XmlNode parent to attach this node</param>
		/// <returns>Generated node</returns>
		public override XmlNode Generate(XmlNode parent)
		{
			// Without data nothing is appended to the parent and null is returned, so callers must
			// handle a null result.
			XmlNode node = null;
			if (_Data != null) 
			{
				node = base.Generate( parent );
				this._Data.Generate( node );
			}
			return node;
		}
	}
}
