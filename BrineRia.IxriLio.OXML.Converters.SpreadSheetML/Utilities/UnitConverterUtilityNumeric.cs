namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities
{
    using System;
    using System.Drawing;

    public static class UnitConverterUtilityNumeric
    {
        /// <summary>
        /// Converts an OLE color to a hex color string
        /// </summary>
        /// <returns>HEX color. (FFFFFFFF)</returns>
        public static string ConvertColorRGBToHex(int oleColor)
        {
            // Alpha is always written as FF, followed by the low 24 bits as six uppercase hex
            // digits.
            return "FF" + (ColorTranslator.FromOle(oleColor).ToArgb() & 0x00FFFFFF).ToString("X6");
        }

        /// <summary>
        /// Converts a RGB color to a hex color string
        /// </summary>
        /// <returns>HEX color. (FFFFFFFF)</returns>
        public static string ConvertColorRGBToHex(int R, int G, int B)
        {
            // FromArgb throws ArgumentException if any component is outside 0 to 255. For example,
            // (0, 128, 255) gives FF0080FF.
            return "FF" + (System.Drawing.Color.FromArgb(R, G, B).ToArgb() & 0x00FFFFFF).ToString("X6");
        }

        /// <summary>
        /// Converts a value in twips format to points format
        /// </summary>
        /// <param name="twipsValue">The value in twips format</param>
        /// <returns>The twips value in points format</returns>
        public static double TwipsToPoints(long twipsValue)
        {
            // There are 20 twips per point.
            return (twipsValue / 20d);
        }

        /// <summary>
        /// Converts a value in points format to twips format
        /// </summary>
        /// <param name="pointValue">The value in points format</param>
        /// <returns>The points value in twips format</returns>
        public static long PointsToTwips(long pointValue)
        {
            return (pointValue * 20);
        }

        /// <summary>
        /// Converts a value in twips format to cm (default metric unit) format
        /// </summary>
        /// <param name="twipsValue">The value in twips format</param>
        /// <returns>The twips value in cm format</returns>
        public static double TwipsToCm(long twipsValue)
        {
            // Uses 567 twips per centimetre.
            return (twipsValue / 567d);
        }

        /// <summary>
        /// Converts a value in cm format to twips format
        /// </summary>
        /// <param name="centimeterValue">The value in cm format</param>
        /// <returns>The cm value in twips format</returns>
        public static double CmToTwips(double centimeterValue)
        {
            return (centimeterValue * 567);
        }

        public static double EMUToCm(long EMUValue)
        {
            // There are 360000 EMU per centimetre.
            return (EMUValue / 360000d);
        }

        public static long CmToEMU(double CmValue)
        {
            return (long)(CmValue * 360000);
        }

        public static long TwipsToEMU(long twipsValue)
        {
            // Converts via centimetres and truncates. For example, 1440 twips gives 2.5397 cm and
            // then 914285 EMU.
            return (CmToEMU(TwipsToCm(twipsValue)));
        }

        public static long EMUToTwips(long EMUValue)
        {
            // Truncates toward zero, so a round trip can lose a twip. For example, 300 twips gives
            // 190476 EMU, which comes back as 299 twips.
            return (long)CmToTwips(EMUToCm(EMUValue));
        }

        /// <summary>
        /// Converts a value in points format to inches format
        /// </summary>
        /// <param name="pointValue">The value in points format</param>
        /// <returns>The points value in inches format</returns>
        public static double PointsToInches(double pointValue)
        {
            return (pointValue / 72);
        }

        /// <summary>
        /// Converts a value in inches format to points format
        /// </summary>
        /// <param name="inchValue">The value in inches format</param>
        /// <returns>The inches value in points format</returns>
        public static double InchesToPoints(double inchValue)
        {
            return (inchValue * 72);
        }

        /// <summary>
        /// Converts a value in twips format to inches format
        /// </summary>
        /// <param name="twipsValue">The value in twips format</param>
        /// <returns>The twips value in inches format</returns>
        public static double TwipsToInches(long twipsValue)
        {
            return PointsToInches(TwipsToPoints(twipsValue));
        }

        /// <summary>
        /// Converts a value in inches format to twips format
        /// </summary>
        /// <param name="inchesValue">The value in inches format</param>
        /// <returns>The inches value in twips format</returns>
        public static long InchesToTwips(double inchesValue)
        {
            // The points are truncated to whole numbers before multiplying by 20. For example, 0.5
            // in gives 720 twips, but 0.01 in gives 0.
            return PointsToTwips((long)InchesToPoints(inchesValue));
        }

        public static char HexToChar(uint hexValue)
        {
            // The decimal digits of the value are read as hex. For example, 41 gives 0x41, which
            // is 'A'.
            return Convert.ToChar(Convert.ToInt32(hexValue.ToString(), 16));
        }

        public static long InchesToEMU(double value)
        {
            // Truncates to whole points first. For example, 1 in gives 72 pt, 1440 twips and
            // 914285 EMU.
            return (TwipsToEMU(PointsToTwips((long)InchesToPoints(value))));
        }
    }
}
