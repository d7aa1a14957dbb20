/*
 * Gives the package's core properties part as one shared instance, made on the first GetInstance
 * call. The constructor fixes the part's URI, content type and relationship type. Generate builds
 * a document that holds only the cp:coreProperties root, with no property elements, and Dispose
 * clears the shared reference.
 */
using System;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.PackageParts
{
    /// <summary>
    /// The core properties part, /docProps/core.xml: one shared instance until Dispose.
    /// </summary>
    public class WordProcessingMLDocProps : WordProcessingMLPackagePart, IDisposable
    {
        private static WordProcessingMLPart instance;
        private static object syncLock = new object();

        private WordProcessingMLDocProps()
        {
            protectedUri = new Uri("/docProps/core.xml", UriKind.Relative);
            protectedContentType = Constants.ContentTypes.DocPropsCoreContentType;
            protectedRelationType = Constants.Namespaces.DocPropsCoreRelationshipNamespace;
        }

        public static WordProcessingMLDocProps GetInstance()
        {
            // The unlocked check skips the lock once an instance exists; the second check inside
            // the lock stops two threads that both saw null from each making one.
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                    {
                        instance = new WordProcessingMLDocProps();
                    }
                }
            }
            // The field is typed as the base part, so the result is cast back.
            return (WordProcessingMLDocProps)instance;
        }

        public override void Generate()
        {
            protectedDoc = XmlUtility.CreateDocument("cp:coreProperties");
        }

        public override void DisposePartElements()
        {
        }

        public void Dispose()
        {
            // After this, the next GetInstance builds a fresh part.
            instance = null;
        }
    }
}
