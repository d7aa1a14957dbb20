/*
 * String forms of the unit conversions. Each method hands its value to the matching method of
 * UnitConverterUtilityNumeric and formats the result. Results that pass through DoubleToString do
 * not depend on culture; the two EMU methods use plain ToString instead.
 */
using System;
using System.Globalization;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities
{
	/// <summary>
	/// Class to convert unit system used by Word
	/// </summary>
	public static class UnitConverterUtilityString
	{
		#region String
		/// <summary>
		/// Converts the DoubleValue to string
		/// </summary>
		/// <param name="value">Double value</param>
		/// <returns>String</returns>
		public static string DoubleToString(double value)
		{
			// Invariant culture keeps a dot as the decimal separator, so 1.5 is written as 1.5 and
			// not 1,5 under cultures that use a comma.
			return value.ToString (CultureInfo.InvariantCulture);
		}
		#endregion

		/// <summary>
		/// Covert Twips to Points
		/// </summary>
		/// <param name="twipsValue">twips value</param>
		/// <returns>Points value</returns>
		public static string TwipsToPoints(long twipsValue)
		{
			// The long argument is passed on unchanged; the conversion itself happens in
			// UnitConverterUtilityNumeric.
			return DoubleToString(UnitConverterUtilityNumeric.TwipsToPoints(twipsValue));
		}


		/// <summary>
		/// Covert Points to Twips
		/// </summary>
		/// <param name="pointValue">Point value</param>
		/// <returns>Twips value</returns>
		public static string PointsToTwips(long pointValue)
		{
			return DoubleToString(UnitConverterUtilityNumeric.PointsToTwips(pointValue));
		}

		/// <summary>
		/// Covert Twips to centimeter
		/// </summary>
		/// <param name="twipsValue">twips value</param>
		/// <returns>cantimeter value</returns>
		public static string TwipsToCm(long twipsValue)
		{
			return DoubleToString(UnitConverterUtilityNumeric.TwipsToCm(twipsValue));
		}

		/// <summary>
		/// Covert Centimeters to Twips
		/// </summary>
		/// <param name="centimeterValue">centimeter value</param>
		/// <returns>twip alue</returns>
		public static string CmToTwips(long centimeterValue)
		{
			return DoubleToString(UnitConverterUtilityNumeric.CmToTwips(centimeterValue));
		}

		/// <summary>
		/// Converts EMU to centimeters
		/// </summary>
		/// <param name="EMUValue">EMU value</param>
		/// <returns>centimeter value</returns>
		public static string EMUToCm(long EMUValue)
		{
			return DoubleToString(UnitConverterUtilityNumeric.EMUToCm(EMUValue));
		}

		/// <summary>
		/// Covert Centimeters to EMU
		/// </summary>
		/// <param name="CmValue">centimeter value</param>
		/// <returns>EMU value</returns>
		public static string CmToEMU(long CmValue)
		{
			// Formatted with the default ToString of the numeric result rather than
			// DoubleToString, so that type's own formatting rules apply.
			return UnitConverterUtilityNumeric.CmToEMU(CmValue).ToString();
		}

		/// <summary>
		/// Covert Twips to EMU
		/// </summary>
		/// <param name="twipsValue">Twip value</param>
		/// <returns>EMU value</returns>
		public static string TwipsToEMU(long twipsValue)
		{
			return UnitConverterUtilityNumeric.TwipsToEMU(twipsValue).ToString();
		}

		/// <summary>
		/// Covert Points to Inch
		/// </summary>
		/// <param name="pointValue">Point Value</param>
		/// <returns>inch value</returns>
		public static string PointsToInches(double pointValue)
		{
			// The only method here that takes a double, so fractional point values can be passed
			// in.
			return DoubleToString(UnitConverterUtilityNumeric.PointsToInches(pointValue));
		}

		/// <summary>
		/// Covert Twips to Inch
		/// </summary>
		/// <param name="twipsValue">twips value</param>
		/// <returns>inch value</returns>
		public static string TwipsToInches(long twipsValue)
		{
			return DoubleToString(UnitConverterUtilityNumeric.TwipsToInches(twipsValue));
		}
	}
}
