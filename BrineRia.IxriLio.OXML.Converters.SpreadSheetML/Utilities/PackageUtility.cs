using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities
{
    /// <summary>
    /// Process-wide id counters of one conversion and the cell-reference helpers. ResetIds starts
    /// the counters again for the next package.
    /// </summary>
    public static class PackageUtility
    {
        private static int prID = 0;
        private static int wbrID = 0;
        private static int drID = 0;
        private static int partID = 0;
        private static int tableID = 0;
        private static int imageID = 0;
        private static int nvID = 0;

        /// <summary>Relationship ids of the package root: rId1, rId2...</summary>
        public static string GeneratePackageRelId()
        {
            return string.Format("rId{0}", ++prID);
        }

        /// <summary>Relationship ids of the workbook part.</summary>
        public static string GenerateWorkBookRelId()
        {
            return string.Format("rId{0}", ++wbrID);
        }

        /// <summary>Relationship ids of the drawing parts.</summary>
        public static string GenerateDrawingRelId()
        {
            return string.Format("rId{0}", ++drID);
        }

        /// <summary>Sheet numbers: 1, 2, 3...</summary>
        public static int GeneratePartID()
        {
            return ++partID;
        }

        /// <summary>Table numbers, unique in the workbook.</summary>
        public static int GenerateTableID()
        {
            return ++tableID;
        }

        /// <summary>Media numbers, unique in the package.</summary>
        public static int GenerateImageID()
        {
            return ++imageID;
        }

        /// <summary>Ids of the drawing objects.</summary>
        public static int GenerateNonVisualDrawingPropertiesId()
        {
            return ++nvID;
        }

        public static void ResetIds()
        {
            prID = 0;
            wbrID = 0;
            drID = 0;
            partID = 0;
            tableID = 0;
            imageID = 0;
            nvID = 0;
        }

        /// <summary>
        /// Row and column count from 1: (1, 1) gives "A1", (5, 28) gives "AB5".
        /// </summary>
        public static string GetCellReference(int row, int column)
        {
            return UnitConverterUtilityString.ColumnNumToRefString(column) + row.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The letters of a reference: "AB5" gives "AB".</summary>
        public static string GetCellColumn(string reference)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in reference)
            {
                if (char.IsLetter(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>The row of a reference: "AB5" gives 5.</summary>
        public static int GetCellRow(string reference)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in reference)
            {
                if (char.IsDigit(c))
                {
                    sb.Append(c);
                }
            }
            return int.Parse(sb.ToString(), CultureInfo.InvariantCulture);
        }

        /// <summary>True when every entry is true.</summary>
        public static bool GetListAND(List<bool> values)
        {
            foreach (bool b in values)
            {
                if (!b)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>A number written with a dot, whatever the current culture.</summary>
        public static string EnsureInvariantCulture(double? value)
        {
            return value.Value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
