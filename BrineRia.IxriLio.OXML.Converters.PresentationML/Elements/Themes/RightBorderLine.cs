/*
 * Outline variant that writes its line under the tag a:lnR, set by overwriting the inherited tag
 * name.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes 
{
	public class RightBorderLine : Outline
	{
		public RightBorderLine() { _tagName = "a:lnR"; }
	}
}
