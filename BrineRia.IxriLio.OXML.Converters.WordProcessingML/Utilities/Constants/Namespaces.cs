/*
 * Gathers the namespace URIs written into the part XML and the relationship type URIs used when
 * parts are related. Most relationship types are compile-time concatenations on
 * RelationshipNamespace, so changing that base changes all of them at once. A part's
 * protectedRelationType is the value that CreatePartRelationship writes into the relationship.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants
{
    /// <summary>
    /// Namespace URIs and relationship types of the WordprocessingML package. XmlUtility maps the
    /// element prefixes to these values.
    /// </summary>
    public static class Namespaces
    {
        public const string MainDocumentNamespace = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        /// <summary>
        /// Serves both as an XML namespace and as the base string of the relationship types further
        /// down.
        /// </summary>
        public const string RelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        public const string MathNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/math";
        public const string OfficeNameSpace = "urn:schemas-microsoft-com:office:office";
        public const string VmlNamespace = "urn:schemas-microsoft-com:vml";
        public const string WordNameSpace = "urn:schemas-microsoft-com:office:word";
        public const string WordDrawingNamespace = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";
        public const string MainDrawingNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";
        public const string PictureDrawingNamespace = "http://schemas.openxmlformats.org/drawingml/2006/picture";

        /// <summary>
        /// The DocProps_ group serves the core properties XML, whose vocabularies differ from the
        /// main document's.
        /// </summary>
        public const string DocProps_xsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";
        public const string DocProps_dctermsNamespace = "http://purl.org/dc/terms/";
        public const string DocProps_cpNamespace = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties";
        public const string DocProps_dcNamespace = "http://purl.org/dc/elements/1.1/";
        public const string DocProps_dcmitypeNamespace = "http://purl.org/dc/dcmitype/";
        public const string DocProps_vtNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";

        /// <summary>
        /// A concatenation of constants is itself a constant, so each type here is fixed at compile
        /// time; for example StylesRelationshipNamespace is RelationshipNamespace followed by
        /// "/styles".
        /// </summary>
        public const string DocumentRelationshipNamespace = RelationshipNamespace + "/officeDocument";
        public const string StylesRelationshipNamespace = RelationshipNamespace + "/styles";
        public const string NumberingRelationshipNamespace = RelationshipNamespace + "/numbering";
        public const string FontsRelationshipNamespace = RelationshipNamespace + "/fontTable";
        public const string SettingsRelationshipNamespace = RelationshipNamespace + "/settings";
        public const string HeaderRelationshipNamespace = RelationshipNamespace + "/header";
        public const string FooterRelationshipNamespace = RelationshipNamespace + "/footer";
        public const string ImageRelationshipNamespace = RelationshipNamespace + "/image";
        public const string HyperlinkRelationNamespace = RelationshipNamespace + "/hyperlink";
        /// <summary>
        /// Spelled out in full rather than built on RelationshipNamespace, because core properties
        /// are related from the package root under the package's own vocabulary.
        /// </summary>
        public const string DocPropsCoreRelationshipNamespace = "http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties";
    }
}
