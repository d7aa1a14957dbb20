/*
 * Sets up a Color that writes as a:srgbClr, taking its value in one of three forms: a given
 * string, three channel ints converted by ConvertColorRGBToHex, or a string plus an Alpha built
 * from the text of an int.
 */
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class SRGBColor : Color
    {
        #region Constructors
        public SRGBColor()
        {
            _tagName = "a:srgbClr";
        }

        public SRGBColor(string value)
            : this()
        {
            this.Value = value;
        }

        public SRGBColor(int r, int g, int b)
            : this()
        {
            this.Value = UnitConverterUtilityNumeric.ConvertColorRGBToHex(r, g, b);
        }

        public SRGBColor(string value, int alphaValue)
            : this()
        {
            this.Value = value;
            this.Alpha = new Alpha(alphaValue.ToString());
        }

        #endregion

    }
}
