namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items
{
	/// <summary>
	/// Defines a line's properties on the top side
	/// a:lnT -> 21.1.3.7
	/// </summary>
	public class TopBorderLineProperties : Border
	{
		/// <summary>
		/// Inherite Border constructor
		/// </summary>
		public TopBorderLineProperties() : base("a:lnT") { }
	}
}
