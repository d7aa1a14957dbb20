/*
 * Left border line, written as a:lnL with the attributes handled by Border.
 */
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items
{
    public class LeftBorderLineProperties : Border
    {
        #region Constructors

        public LeftBorderLineProperties() : base("a:lnL") { }

        #endregion
    }
}
