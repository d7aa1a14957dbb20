/*
 * Namespace URIs, relationship types and content types of the PresentationML package parts.
 * XmlUtility maps element prefixes to the Namespaces values; the parts take their relationship
 * and content types from here.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities
{
    public static class Constants
    {
        /// <summary>
        /// The first four URIs are XML namespaces of element content, not relationship types.
        /// </summary>
        public static class Namespaces
        {
            /// <summary>
            /// Being consts, these strings and the ones joined from them below are fixed at compile
            /// time.
            /// </summary>
            public const string MainPresentationNamespace = "http://schemas.openxmlformats.org/presentationml/2006/main";
            public const string MainDrawingNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";
            public const string RelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            public const string TableServerContentNameSpace = "http://schemas.openxmlformats.org/drawingml/2006/table";

            /// <summary>
            /// These six are the namespaces that go with the core properties document, whose root
            /// is cp:coreProperties.
            /// </summary>
            public const string DocProps_xsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";
            public const string DocProps_dctermsNamespace = "http://purl.org/dc/terms/";
            public const string DocProps_cpNamespace = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties";
            public const string DocProps_dcNamespace = "http://purl.org/dc/elements/1.1/";
            public const string DocProps_dcmitypeNamespace = "http://purl.org/dc/dcmitype/";
            public const string DocProps_vtNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";

            /// <summary>
            /// Relationship types are built by appending a suffix to RelationshipNamespace, so this
            /// one is RelationshipNamespace plus /officeDocument. A change to the base changes all
            /// seven derived values.
            /// </summary>
            public const string PresentationRelationshipNamespace = RelationshipNamespace + "/officeDocument";
            public const string PresPropNamespace = RelationshipNamespace + "/presProps";
            public const string SlideRelationshipNamespace = RelationshipNamespace + "/slide";
            public const string MasterSlideRelationshipNamespace = RelationshipNamespace + "/slideMaster";
            public const string SlideLayoutRelationshipNamespace = RelationshipNamespace + "/slideLayout";
            public const string ThemeRelationshipNamespace = RelationshipNamespace + "/theme";
            public const string ImageRelationshipNamespace = RelationshipNamespace + "/image";
            /// <summary>
            /// The core properties relationship type sits under the package relationships URI
            /// rather than RelationshipNamespace, so it is written out in full.
            /// PresentationMLDocProps pairs it with DocPropsCoreContentType.
            /// </summary>
            public const string DocPropsCoreRelationshipNamespace = "http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties";
        }

        /// <summary>
        /// Each content type goes with the relationship type of the same part; for example,
        /// ThemeContentType goes with ThemeRelationshipNamespace.
        /// </summary>
        public static class ContentTypes
        {
            public const string PresentationContentType = "application/vnd.openxmlformats-officedocument.presentationml.presentation.main+xml";
            public const string PresPropContentType = "application/vnd.openxmlformats-officedocument.presentationml.presProps+xml";
            public const string SlideContentType = "application/vnd.openxmlformats-officedocument.presentationml.slide+xml";
            public const string MasterSlideContentType = "application/vnd.openxmlformats-officedocument.presentationml.slideMaster+xml";
            public const string SlideLayoutContentType = "application/vnd.openxmlformats-officedocument.presentationml.slideLayout+xml";
            public const string ThemeContentType = "application/vnd.openxmlformats-officedocument.theme+xml";
            public const string DocPropsCoreContentType = "application/vnd.openxmlformats-package.core-properties+xml";
        }
    }
}
