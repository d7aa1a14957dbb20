/*
 * Represents the workbook part at /xl/workbook.xml as one instance shared across the process,
 * created lazily by GetInstance and released by Dispose. Sheets register through AddSheet, which
 * also makes each one the current sheet, and Generate writes a sheets element that each sheet
 * fills through GenerateSheetInfo in registration order. Drawing parts read Current.CurrentSheet
 * to find the drawing they relate to, so the right sheet must be current before those parts are
 * created.
 */
namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts
{
    using System;
    using System.Collections.ObjectModel;
    using System.Xml;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

    /// <summary>
    /// The workbook part. One shared instance per package; each new worksheet adds itself here and
    /// becomes the current sheet.
    /// </summary>
    public class SpreadSheetMLWorkBook : SpreadSheetMLPackagePart, IDisposable
    {
        /// <summary>
        /// Static, so all code in the process shares one workbook; until Dispose runs, GetInstance
        /// keeps returning the same object with the sheets already added.
        /// </summary>
        private static SpreadSheetMLWorkBook instance;
        private static object syncLock = new object();

        private Collection<SpreadSheetMLWorkSheet> _Sheets = new Collection<SpreadSheetMLWorkSheet>();
        private SpreadSheetMLWorkSheet _CurrentSheet;

        private SpreadSheetMLWorkBook()
        {
            _uri = new Uri("/xl/workbook.xml", UriKind.Relative);
            _ContentType = Constants.ContentTypes.WorkBookContentType;
            _RelationType = Constants.Namespaces.WorkBookRelationshipNamespace;
        }

        /// <summary>
        /// Returns null before the first GetInstance call and after Dispose; unlike GetInstance, it
        /// never creates an instance.
        /// </summary>
        public static SpreadSheetMLWorkBook Current
        {
            get { return instance; }
        }

        public static SpreadSheetMLWorkBook GetInstance()
        {
            // The outer test lets later calls skip the lock; the inner test stops two threads that
            // both saw null from creating two instances.
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                        instance = new SpreadSheetMLWorkBook();
                }
            }
            return instance;
        }

        public Collection<SpreadSheetMLWorkSheet> Sheets
        {
            get { return _Sheets; }
        }

        /// <summary>
        /// The sheet that new sheet parts belong to: the last sheet added, and while the package
        /// is written, the sheet being written.
        /// </summary>
        public SpreadSheetMLWorkSheet CurrentSheet
        {
            get { return _CurrentSheet; }
            internal set { _CurrentSheet = value; }
        }

        /// <summary>
        /// Adding a sheet also makes it current, so parts created afterwards relate to the last
        /// sheet added unless CurrentSheet is reassigned.
        /// </summary>
        internal void AddSheet(SpreadSheetMLWorkSheet sheet)
        {
            _Sheets.Add(sheet);
            _CurrentSheet = sheet;
        }

        protected override void Generate()
        {
            _Doc = XmlUtility.CreateDocument("workbook");
            XmlNode sheets = XmlUtility.AddChildToNode(_Doc.DocumentElement, "sheets");
            foreach (SpreadSheetMLWorkSheet sheet in _Sheets)
            {
                sheet.GenerateSheetInfo(sheets);
            }
        }

        public void Dispose()
        {
            // Only the static reference is cleared; this object keeps its sheets, and the next
            // GetInstance call builds a fresh workbook with none.
            instance = null;
        }
    }
}
