/*
 * A border outline that writes under the a:lnL tag instead of the base class's tag.
 */
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class LeftBorderLine : Outline
    {
        public LeftBorderLine()
        {
            _tagName = "a:lnL";
        }
    }
}
