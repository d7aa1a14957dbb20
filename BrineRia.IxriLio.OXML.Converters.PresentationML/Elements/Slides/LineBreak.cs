namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
	/// <summary>
	///  a:br (Text Line Break)
	///  § 5.3.1.3 
	/// </summary>
	public class LineBreak : Element, IParagraphContent
	{
		/// <summary>
		/// LineBreak class constructor
		/// </summary>
		public LineBreak() : base("a:br") {}
	}
}
