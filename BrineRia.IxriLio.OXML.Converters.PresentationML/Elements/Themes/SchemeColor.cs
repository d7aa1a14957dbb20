/*
 * Color written as a:schemeClr, with an optional scheme value and an optional alpha that is passed
 * to Alpha as its decimal string.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes 
{

	/// <summary>
	/// a:schemeClr (Scheme Color)
	/// § 5.1.3.19
	/// </summary>
	public class SchemeColor : Color
	{
		/// <summary>
		/// Default class constructor
		/// </summary>
		public SchemeColor() { _tagName = "a:schemeClr"; }

		public SchemeColor(string value) : this()
		{ Value = value; }

		public SchemeColor(string value, int alphaValue) : this()
		{
			Value = value;
			this.Alpha = new Alpha( alphaValue.ToString() );
		}
	}
}
