/*
 * Holds the fixed strings and sizes the SpreadsheetML parts are written with. These are the XML
 * namespaces that XmlUtility binds to prefixes, the relationship type URIs and content types each
 * part sets in its constructor, and the default sheet sizes and grid limits.
 */
namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities
{
    /// <summary>
    /// Namespaces, content types and default sizes of a SpreadsheetML package.
    /// </summary>
    public static class Constants
    {
        public static class Namespaces
        {
            /// <summary>
            /// Element names without a prefix go into this namespace, so part roots such as
            /// styleSheet or table land in it.
            /// </summary>
            public const string MainSpreadSheetNamespace = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            /// <summary>
            /// Bound to the prefix "r" and declared on every root, which attributes such as r:id
            /// rely on.
            /// </summary>
            public const string RelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            public const string SpreadSheetDrawingNamespace = "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing";
            public const string MainDrawingNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";
            /// <summary>
            /// These four entries serve the core properties part, under the prefixes cp, dc,
            /// dcterms and xsi.
            /// </summary>
            public const string DocProps_cpNamespace = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties";
            public const string DocProps_dcNamespace = "http://purl.org/dc/elements/1.1/";
            public const string DocProps_dctermsNamespace = "http://purl.org/dc/terms/";
            public const string DocProps_xsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

            /// <summary>
            /// Relationship type URIs: each part stores one as its relation type, for example the
            /// styles part takes StylesRelationshipNamespace and a hyperlink takes
            /// HyperlinkRelationshipNamespace.
            /// </summary>
            public const string WorkBookRelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";
            public const string WorkSheetRelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet";
            public const string StylesRelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles";
            public const string TableRelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/table";
            public const string HyperlinkRelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/hyperlink";
            public const string WorkSheetDrawingRelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/drawing";
            public const string ImageRelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/image";
            /// <summary>
            /// Unlike the others, this type sits under the package relationships path rather than
            /// officeDocument.
            /// </summary>
            public const string DocPropsCoreRelationshipNamespace = "http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties";
        }

        public static class ContentTypes
        {
            /// <summary>
            /// Each part passes its content type when its package part is created.
            /// </summary>
            public const string WorkBookContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml";
            public const string WorkSheetContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml";
            public const string StylesContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml";
            public const string TableContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.table+xml";
            public const string WorkSheetDrawingContentType = "application/vnd.openxmlformats-officedocument.drawing+xml";
            public const string DocPropsCoreContentType = "application/vnd.openxmlformats-package.core-properties+xml";
        }

        /// <summary>
        /// At these defaults a column is 8.43 × 5.25 ≈ 44.26 points wide and a row 15 points high.
        /// The 5.25 comes from 7 pixels at 96 pixels per inch and 72 points per inch.
        /// </summary>
        public static class DefaultValues
        {
            /// <summary>Default row height in points.</summary>
            public const double RowHeight = 15;
            /// <summary>Default column width in characters.</summary>
            public const double ColumnWidth = 8.43;
            /// <summary>Width of one character unit in points (7 pixels of the default font).</summary>
            public const double CharacterUnit = 5.25;
            /// <summary>
            /// Grid limits: 1,048,576 rows (2^20) and 16,384 columns (2^14). ColumnNumToRefString
            /// turns 16384 into "XFD", so the last cell is "XFD1048576".
            /// </summary>
            public const int MaxRowCountPerSheet = 1048576;
            public const int MaxColumnCountPerSheet = 16384;
        }
    }
}
