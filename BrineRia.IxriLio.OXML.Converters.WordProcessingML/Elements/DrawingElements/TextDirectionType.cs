/*
 * String constants for the two text directions: "ltr" and "rtl".
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class TextDirectionType
    {
        public const string LeftToRight = "ltr";
        public const string RightToLeft = "rtl";
    }
}
