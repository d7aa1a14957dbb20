/*
 * Single shared part for the core document properties at /docProps/core.xml, related from the
 * package root. Its document is a cp:coreProperties root holding the fields of pdocinfo, when set.
 * GetInstance creates it on first use and Dispose clears it so a later GetInstance starts over.
 */
using System;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts
{
    public class PresentationMLDocProps : PresentationMLPackagePart, IDisposable
    {
        /// <summary>
        /// When this is null, Generate writes an empty coreProperties element.
        /// </summary>
        public DocInfo pdocinfo;

        private static PresentationMLPart instance;
        private static object syncLock = new object();

        private PresentationMLDocProps()
        {
            _uri = new Uri("/docProps/core.xml", UriKind.Relative);
            _ContentType = Constants.ContentTypes.DocPropsCoreContentType;
            _RelationType = Constants.Namespaces.DocPropsCoreRelationshipNamespace;
        }

        public static PresentationMLDocProps GetInstance()
        {
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                        instance = new PresentationMLDocProps();
                }
            }
            return (PresentationMLDocProps)instance;
        }

        public override void Generate()
        {
            _Doc = XmlUtility.CreateDocument("cp:coreProperties");
            if (pdocinfo != null)
            {
                pdocinfo.Generate(_Doc.DocumentElement);
            }
        }

        public override void DisposePartElements() { }

        public void Dispose()
        {
            instance = null;
        }
    }
}
