using System;
using System.Drawing;
using System.Globalization;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities
{
    public static class UnitConverterUtilityNumeric
    {
        public static string ConvertColorRGBToHex(int oleColor)
        {
            // An OLE color keeps red in the low byte. The mask drops alpha and X6 pads to six
            // uppercase digits, e.g. 0x0000FF gives "FF0000".
            Color col = ColorTranslator.FromOle(oleColor);
            return (col.ToArgb() & 0xffffff).ToString("X6");
        }
        public static string ConvertColorRGBToHex(int R, int G, int B)
        {
            // Color.FromArgb throws ArgumentException if any component is outside 0 to 255. For
            // example, (0, 128, 255) gives "0080FF".
            Color col = Color.FromArgb(R, G, B);
            return (col.ToArgb() & 0xffffff).ToString("X6");
        }

        [CLSCompliant(false)]
        public static char HexToChar(uint hexValue)
        {
            // The decimal digits of the value are read as hex. For example, 41 gives 0x41, which
            // is 'A'.
            return Convert.ToChar(Convert.ToInt32(hexValue.ToString(CultureInfo.InvariantCulture), 16));
        }

        /// <summary>
        /// Converts the twips number expression into points.
        /// </summary>
        /// <param name="twipsValue">The twips value that is going to be converted into points</param>
        /// <returns>a double that represents the value.</returns>
        public static double TwipsToPoints(long twipsValue)
        {
            // 20 twips per point, so 30 gives 1.5.
            return (double)twipsValue / 20;
        }


        public static long TwipsToEigthPoint(long twipsValue)
        {
            // Multiplies before dividing so precision is kept, and the result truncates toward
            // zero. For example, 30 gives 12 eighths and 7 gives 2, not 2.8.
            return twipsValue * 8 / 20;
        }
        /// <summary>
	    /// Converts a point into a twip value
	    /// </summary>
	    public static double PointsToTwips(long pointValue)
        {
            // The product is computed in long and only then widened to double.
            return pointValue * 20;
        }

        /// <summary>
        /// Converts the Twips number expression into Centimeter.
        /// </summary>
        /// <param name="twipsValue">The numbers in the Twips units, that will be converted into centimeter.</param>
        /// <returns>A double value that indicates the centimeter position.</returns>
        public static double TwipsToCM(long twipsValue)
        {
            // 567 twips per centimetre is rounded (1440 / 2.54 is about 566.9), so results are
            // approximate.
            return (double)twipsValue / 567;    //in cm     
        }

        /// <summary>
        /// Converts from Twips to EMu.
        /// </summary>
        /// <param name="twipsValue">The Twips value.</param>
        /// <returns>The value in EMU.</returns>
        public static long TwipsToEMU(long twipsValue)
        {
            // 635 EMU per twip, so 20 twips (1 pt) gives 12700.
            return twipsValue * 635;

        }
  
        /// <summary>
        /// Converts the Twips number expression into Inches.
        /// </summary>
        /// <param name="twipsValue">The Twip value.</param>
        /// <returns>A double value which represents the inches value.</returns>
        public static double TwipsToInches(long twipsValue)
        {
            // Example: 1440 twips gives 72 pt, which gives 1 inch.
            return PointsToInches(TwipsToPoints(twipsValue));
        }

        public static double EMUToCM(long EMUValue)
        {
            return (double)EMUValue / 360000;
        }

        public static long EMUToTwips(long EMUValue)
        {
            // Integer division truncates, so 1000 EMU gives 1 twip.
            return EMUValue / 635;
        }

        public static double EMUToPoints(long EMUValue)
        {
            // 12700 EMU per point.
            return (double)EMUValue / 12700;
        }






        /// <summary>
        /// Converts the centimetre number expression into Twips.
        /// </summary>
        /// <param name="centimeterValue">The centimeter value that is going to be converted into Twips</param>
        /// <returns>a double that represents the value.</returns>
        public static double CMToTwips(long centimeterValue)
        {
            return centimeterValue * 567;
        }

        /// <summary>
        /// Converts from CM to EMU.
        /// </summary>
        /// <param name="CmValue">The CM value.</param>
        /// <returns>The value in EMU.</returns>
        public static long CMToEMU(long CmValue)
        {
            // 360000 EMU per centimetre, so the result is exact with no rounding.
            return CmValue * 360000;

        }


        /// <summary>
        /// Converts the Points value to the Inch value.
        /// </summary>
        /// <param name="pointValue">The Point value.</param>
        /// <returns>The inches value.</returns>
        public static double PointsToInches(double pointValue)
        {
            return pointValue / 72f;
        }
    }
}
