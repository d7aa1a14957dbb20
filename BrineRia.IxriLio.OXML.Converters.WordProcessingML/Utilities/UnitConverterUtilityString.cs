/*
 * Turns the numeric twip conversions into attribute strings. Each method calls the
 * UnitConverterUtilityNumeric method of the same name and formats the result with the invariant
 * culture, so the decimal separator stays a period whatever the thread culture is.
 */
using System.Globalization;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities
{
    /// <summary>
    /// String forms of the UnitConverterUtilityNumeric conversions, for attribute values.
    /// </summary>
    public static class UnitConverterUtilityString
    {
        public static string TwipsToPoints(long twipsValue)
        {
            return UnitConverterUtilityNumeric.TwipsToPoints(twipsValue).ToString(CultureInfo.InvariantCulture);
        }

        public static string TwipsToEigthPoint(long twipsValue)
        {
            return UnitConverterUtilityNumeric.TwipsToEigthPoint(twipsValue).ToString(CultureInfo.InvariantCulture);
        }

        public static string TwipsToEMU(long twipsValue)
        {
            return UnitConverterUtilityNumeric.TwipsToEMU(twipsValue).ToString(CultureInfo.InvariantCulture);
        }
    }
}
