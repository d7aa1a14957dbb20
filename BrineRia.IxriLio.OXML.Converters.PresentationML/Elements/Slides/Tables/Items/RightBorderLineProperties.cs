namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items
{
	/// <summary>
	/// Defines a line's properties on the right side
	/// a:lnR -> 21.1.3.10
	/// </summary>
	public class RightBorderLineProperties : Border
	{
		/// <summary>
		/// Inherite Border constructor
		/// </summary>
		public RightBorderLineProperties() : base("a:lnR") { }
	}
}
