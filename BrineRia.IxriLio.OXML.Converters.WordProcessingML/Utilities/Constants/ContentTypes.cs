/*
 * Holds the content type strings for the package parts. A part keeps one of these in
 * protectedContentType, and AddPartToPackage passes it to CreatePart together with the part's URI.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants
{
    /// <summary>
    /// Content types of the WordprocessingML package parts.
    /// </summary>
    public static class ContentTypes
    {
        public const string DocumentContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml";
        public const string StylesContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.styles+xml";
        public const string NumberingContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.numbering+xml";
        public const string FontsContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.fontTable+xml";
        public const string SettingsContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.settings+xml";
        public const string HeaderContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.header+xml";
        public const string FooterContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.footer+xml";
        /// <summary>
        /// Unlike the others, this type comes from the package vocabulary rather than
        /// wordprocessingml, because core properties belong to the package itself; it pairs with
        /// DocPropsCoreRelationshipNamespace.
        /// </summary>
        public const string DocPropsCoreContentType = "application/vnd.openxmlformats-package.core-properties+xml";
    }
}
