/*
 * Collects the style records that the workbook's cells point to and writes them as the styles part
 * at /xl/styles.xml. One instance is shared per package. GetInstance creates it with default
 * entries, and callers add cell formats through CellFormats. Generate first runs Register over
 * every format, so fonts, fills, borders and custom number formats are merged into the shared
 * lists before any element count is written. Dispose drops the shared instance, so the next
 * GetInstance starts again from the defaults.
 */
namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts
{
    using System;
    using System.Collections.ObjectModel;
    using System.Xml;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

    /// <summary>
    /// The styles part of the workbook, one shared instance. Cells register their formats in
    /// CellFormats; when the part is generated, the fonts, fills, borders and number formats of
    /// those formats are gathered (equal ones once) and every format refers to them by index.
    /// Index 0 of each list holds the default.
    /// </summary>
    public class SpreadSheetMLStyles : SpreadSheetMLWorkBookPart, IDisposable
    {
        /// <summary>
        /// Shared instance: null until the first GetInstance, and null again after Dispose.
        /// </summary>
        private static SpreadSheetMLStyles instance;
        private static object syncLock = new object();

        private Collection<NumberFormat> _NumberFormats = new Collection<NumberFormat>();
        private Collection<Font> _Fonts = new Collection<Font>();
        private Collection<Fill> _Fills = new Collection<Fill>();
        private Collection<Border> _Borders = new Collection<Border>();
        private FormattingRecords _CellStyleFormats = new FormattingRecords();
        private CellFormats _CellFormats = new CellFormats();
        private IndexedColors _IndexedColors = new IndexedColors();

        private SpreadSheetMLStyles()
        {
            _uri = new Uri("/xl/styles.xml", UriKind.Relative);
            _ContentType = Constants.ContentTypes.StylesContentType;
            _RelationType = Constants.Namespaces.StylesRelationshipNamespace;

            _Fonts.Add(new Font(new FontName("Calibri"), new FontSize(11), null, new FontFamily(2)));
            // Two fills are seeded, "none" and "gray125", so the first fill that Register adds
            // lands at index 2, while the first added font or border lands at index 1.
            _Fills.Add(new Fill("none"));
            _Fills.Add(new Fill("gray125"));
            _Borders.Add(new Border());
            _CellStyleFormats.Add(new MainCellFormat());
            _CellFormats.Add(new DerivedCellFormat());
        }

        public static SpreadSheetMLStyles GetInstance()
        {
            // The outer check skips the lock once the instance exists; the inner check stops two
            // threads that both passed the outer one from building two instances.
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                        instance = new SpreadSheetMLStyles();
                }
            }
            return instance;
        }

        /// <summary>
        /// The returned list is the live one, so entries added through it are written as they stand
        /// and take part in Register's Contains checks.
        /// </summary>
        public Collection<Font> Fonts
        {
            get { return _Fonts; }
        }

        public Collection<Fill> Fills
        {
            get { return _Fills; }
        }

        public Collection<Border> Borders
        {
            get { return _Borders; }
        }

        public CellFormats CellFormats
        {
            get { return _CellFormats; }
        }

        public IndexedColors IndexedColors
        {
            get { return _IndexedColors; }
        }

        protected override void Generate()
        {
            // Registration must come before the counts below, because those counts are read from
            // the lists it fills.
            foreach (DerivedCellFormat f in _CellFormats.Formats)
            {
                Register(f);
            }

            _Doc = XmlUtility.CreateDocument("styleSheet");
            XmlNode root = _Doc.DocumentElement;
            // Only number formats with a code are registered, so numFmts is left out entirely when
            // none were.
            if (_NumberFormats.Count > 0)
            {
                XmlNode numFmts = XmlUtility.AddChildToNode(root, "numFmts");
                XmlUtility.AddAttributeToNode(numFmts, "count", _NumberFormats.Count.ToString());
                foreach (NumberFormat n in _NumberFormats)
                {
                    n.Generate(numFmts);
                }
            }
            // Children follow the order the SpreadsheetML schema fixes for styleSheet: number
            // formats, fonts, fills, borders, style formats, cell formats, cell styles, then
            // colors.
            XmlNode fonts = XmlUtility.AddChildToNode(root, "fonts");
            XmlUtility.AddAttributeToNode(fonts, "count", _Fonts.Count.ToString());
            foreach (Font f in _Fonts)
            {
                f.Generate(fonts);
            }
            XmlNode fills = XmlUtility.AddChildToNode(root, "fills");
            XmlUtility.AddAttributeToNode(fills, "count", _Fills.Count.ToString());
            foreach (Fill f in _Fills)
            {
                f.Generate(fills);
            }
            XmlNode borders = XmlUtility.AddChildToNode(root, "borders");
            XmlUtility.AddAttributeToNode(borders, "count", _Borders.Count.ToString());
            foreach (Border b in _Borders)
            {
                b.Generate(borders);
            }
            _CellStyleFormats.Generate(root);
            _CellFormats.Generate(root);
            // The single "Normal" style uses xfId 0 to point at the MainCellFormat seeded into the
            // style formats list.
            XmlNode cellStyles = XmlUtility.AddChildToNode(root, "cellStyles");
            XmlUtility.AddAttributeToNode(cellStyles, "count", "1");
            XmlNode normal = XmlUtility.AddChildToNode(cellStyles, "cellStyle");
            XmlUtility.AddAttributeToNode(normal, "name", "Normal");
            XmlUtility.AddAttributeToNode(normal, "xfId", "0");
            XmlUtility.AddAttributeToNode(normal, "builtinId", "0");
            // The colors element is added only when the indexed palette holds entries.
            if (_IndexedColors.ColorsCollection.Count > 0)
            {
                _IndexedColors.Generate(XmlUtility.AddChildToNode(root, "colors"));
            }
        }

        /// <summary>
        /// Adds the parts of a format that are not in the lists yet; a custom number format gets
        /// the next id from 164 up, or the id of an equal one already listed.
        /// </summary>
        private void Register(DerivedCellFormat f)
        {
            // Each part is checked separately, and a null part skips its list.
            if (f.Font != null)
            {
                if (!_Fonts.Contains(f.Font)) { _Fonts.Add(f.Font); }
                // If Equals finds a matching font already listed, IndexOf returns that entry's
                // position, so formats with equal fonts share one id. With only the default font
                // present, the first new font gets 1.
                f.Font.Id = _Fonts.IndexOf(f.Font);
            }
            if (f.Fill != null && !_Fills.Contains(f.Fill)) { _Fills.Add(f.Fill); }
            if (f.Border != null && !_Borders.Contains(f.Border)) { _Borders.Add(f.Border); }
            if (f.NumberFormat != null && f.NumberFormat.FormatCode != null)
            {
                int i = _NumberFormats.IndexOf(f.NumberFormat);
                if (i < 0)
                {
                    // Ids 0 to 163 belong to the built-in number formats, so custom codes start at
                    // 164: the first new code gets 164, the second 165, and so on.
                    f.NumberFormat.Id = 164 + _NumberFormats.Count;
                    _NumberFormats.Add(f.NumberFormat);
                }
                else
                {
                    // Copies the id of the equal entry found, so equal codes share one numFmt id
                    // even when they are separate objects.
                    f.NumberFormat.Id = _NumberFormats[i].Id;
                }
            }
        }

        public void Dispose()
        {
            // Clears only the shared reference; a later GetInstance builds a new object with fresh
            // default lists.
            instance = null;
        }
    }
}
