using System.IO;
using System.IO.Packaging;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML
{
    /// <summary>
    /// Owns the package file. CreatePackage opens the file and starts a new workbook; sheets, styles
    /// and document properties are then built through their own classes. WritePackage writes the
    /// workbook, the styles, every sheet with its parts and the document properties;
    /// FinalizePackage closes the file and clears the shared instances for the next package.
    /// </summary>
    public class SpreadSheetMLPackage
    {
        private static SpreadSheetMLPackage instance;
        private Package _PhysicalPackage;

        private SpreadSheetMLPackage(string path)
        {
            _PhysicalPackage = Package.Open(path, FileMode.Create, FileAccess.ReadWrite);
        }

        public static SpreadSheetMLPackage Current
        {
            get { return instance; }
        }

        public Package PhysicalPackage
        {
            get { return _PhysicalPackage; }
        }

        /// <summary>
        /// Opens (overwrites) the file at path and starts a new workbook.
        /// </summary>
        public static SpreadSheetMLPackage CreatePackage(string path)
        {
            instance = new SpreadSheetMLPackage(path);
            SpreadSheetMLWorkBook.GetInstance();
            return instance;
        }

        public void WritePackage()
        {
            try
            {
                SpreadSheetMLWorkBook workBook = SpreadSheetMLWorkBook.Current;
                workBook.CreatePart();
                SpreadSheetMLStyles.GetInstance().CreatePart();
                foreach (SpreadSheetMLWorkSheet sheet in workBook.Sheets)
                {
                    // Sheet parts reach their sheet through CurrentSheet while it is written.
                    workBook.CurrentSheet = sheet;
                    sheet.CreatePart();
                }
                SpreadSheetMLDocProps.GetInstance().CreatePart();
            }
            finally
            {
                _PhysicalPackage.Flush();
            }
        }

        public void FinalizePackage()
        {
            SpreadSheetMLWorkBook.Current.Dispose();
            SpreadSheetMLStyles.GetInstance().Dispose();
            SpreadSheetMLDocProps.GetInstance().Dispose();
            PackageUtility.ResetIds();
            _PhysicalPackage.Close();
            instance = null;
        }
    }
}
