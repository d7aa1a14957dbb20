/*
 * Converts between units and colour formats. Twips are 1/20 point, a point is 1/72 inch, 567 twips
 * stand in for a centimetre, and EMUs count 635 per twip and 360000 per centimetre. Conversions
 * that return long truncate toward zero.
 */
using System;
using System.Drawing;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities
{
    public static class UnitConverterUtilityNumeric
    {
        public static string ConvertColorRGBToHex(int oleColor)
        {
            // FromOle reads the low byte as red, so OLE value 0x0000FF becomes "FF0000". The mask
            // drops alpha, leaving six hex digits.
            Color thecolor = ColorTranslator.FromOle(oleColor);
            return (thecolor.ToArgb() & 0x00ffffff).ToString("X6");
        }

        public static string ConvertColorRGBToHex(int R, int G, int B)
        {
            // For example, (255, 128, 0) gives "FF8000". Components outside 0 to 255 make FromArgb
            // throw.
            return (Color.FromArgb(R, G, B).ToArgb() & 0x00ffffff).ToString("X6");
        }

        public static double TwipsToPoints(long twipsValue)
        {
            return twipsValue / 20.0;
        }

        public static double TwipsToPointsExact(long twipsValue)
        {
            // decimal.Round uses banker's rounding, so 30 twips (1.5 pt) rounds to 2, while 50
            // twips (2.5 pt) also rounds to 2.
            return (double)decimal.Round((decimal)TwipsToPoints(twipsValue));
        }

        public static double PointsToTwips(long pointValue)
        {
            return (pointValue * 20);
        }

        public static double PointsToInches(double pointValue)
        {
            return pointValue / 72.0;
        }

        public static char HexToChar(uint hexValue)
        {
            // The decimal digits of the value are read as hex. For example, 41 gives 0x41, which
            // is 'A'.
            return Convert.ToChar(Convert.ToInt32(hexValue.ToString(), 16));
        }

        public static double TwipsToCm(double twipsValue)
        {
            return twipsValue / 567;
        }

        public static long TwipsToEMU(long twipsValue)
        {
            // For example, 1440 twips, which is one inch, gives 914400 EMU.
            return twipsValue * 635;
        }

        public static double TwipsToInches(long twipsValue)
        {
            return PointsToInches(TwipsToPoints(twipsValue));
        }

        public static double EMUToCm(long EMUValue)
        {
            return EMUValue / 360000.0;
        }

        public static long CmToEMU(double CmValue)
        {
            // The cast truncates, so 2.54 cm gives 914400, and any fraction of an EMU is dropped.
            return ((long)(CmValue * 360000.0));
        }

        public static long CmToTwips(double centimeterValue)
        {
            return ((long)(centimeterValue * 567));
        }
        /// <summary>
        /// Converts through centimetres and truncates. 914400 EMU gives 2.54 cm, then 1440.18,
        /// which becomes 1440. 635 EMU gives exactly 1 twip.
        /// </summary>
        public static long EMUToTwips(long value)
        {
            return CmToTwips(EMUToCm(value));
        }
    }
}
