namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities
{
    public static class UnitConverterUtilityString
    {
        /// <summary>
        /// Column letters of a column number counted from 1: 1 gives "A", 27 gives "AA".
        /// </summary>
        public static string ColumnNumToRefString(int column)
        {
            string result = string.Empty;
            while (column > 0)
            {
                int rest = (column - 1) % 26;
                result = (char)('A' + rest) + result;
                column = (column - 1) / 26;
            }
            return result;
        }
    }
}
