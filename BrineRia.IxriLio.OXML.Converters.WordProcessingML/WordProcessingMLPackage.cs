/*
 * Holds one process-wide package: a static instance wraps a System.IO.Packaging Package opened at
 * a path, together with the collection of document parts to write into it. CreatePackage or
 * GetPackage makes the instance. WritePackage then runs every part through reordering, Generate,
 * DisposePartElements and CreatePart, with the main document first and the document properties
 * last in each pass. FinalizePackage disposes the parts, closes the package and clears the
 * instance. The document and document-properties singletons are reached through their own
 * GetInstance calls, not through the parts collection.
 */
using System;
using System.IO.Packaging;
using System.IO;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements;
using System.Collections.ObjectModel;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML
{
    public class WordProcessingMLPackage
    {
        #region Singleton methods
        /// <summary>
        /// Shared by every caller in the process; Current, GetPackage, CreatePackage and
        /// FinalizePackage all read or replace this one field.
        /// </summary>
        private static WordProcessingMLPackage instance;
        private Package _PhysicalPackage;
        private Collection<WordProcessingMLDocumentPart> parts = new Collection<WordProcessingMLDocumentPart>();

        /// <summary>
        /// FileMode.Create creates the file, or overwrites an existing one at the path, and opens
        /// it for reading and writing.
        /// </summary>
        private WordProcessingMLPackage(string path)
        {
            this._PhysicalPackage = Package.Open(path, FileMode.Create, FileAccess.ReadWrite);
            this.parts = new Collection<WordProcessingMLDocumentPart>();
        }

        /// <summary>
        /// Null until GetPackage or CreatePackage runs, and null again after FinalizePackage.
        /// </summary>
        public static WordProcessingMLPackage Current
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Uses a double-checked lock so only one instance is built under concurrent first calls.
        /// Once an instance exists, the path argument is ignored and the existing package is
        /// returned.
        /// </summary>
        internal static WordProcessingMLPackage GetPackage(string path)
        {
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                    {
                        instance = new WordProcessingMLPackage(path);
                    }
                }
            }

            return instance;
        }

        private static readonly object syncLock = new object();

        #endregion Singleton methods

        public Package PhysicalPackage
        {
            get { return this._PhysicalPackage; }
            set { this._PhysicalPackage = value; }
        }

        public Collection<WordProcessingMLDocumentPart> Parts
        {
            get { return parts; }
        }

        /// <summary>
        /// Creates a new Word 2007 package
        /// </summary>
        /// <param name="path">Specifies the file path where the Word 2007 package will be stored.</param>
        /// <returns>A new instance of the <see cref="WordProcessingMLPackage"/> class</returns>
        public static WordProcessingMLPackage CreatePackage(string path)
        {
            // Temporary files are cleared before a new package starts, and again at the end of a
            // successful write.
            PackageUtility.clearTempFiles();

            // Always replaces the current instance. A package still open is closed first, so its
            // file is not left open.
            if (instance != null)
            {
                instance._PhysicalPackage.Close();
            }
            instance = new WordProcessingMLPackage(path);
            return instance;
        }

        /// <summary>
        /// Saves the current package.
        /// </summary>
        public void WritePackage()
        {
            try
            {
                // Parts are reordered before anything is generated, and every later loop uses this
                // same order.
                PackageUtility.ReOrderParts(this.parts);

                // Three passes follow in a fixed order: every part generates its content, then
                // releases its element trees, then creates its package part. Each pass handles the
                // main document first and the document properties last.
                WordProcessingMLDocument.GetInstance().Generate();
                //Parts
                foreach (WordProcessingMLDocumentPart part in parts)
                {
                    part.Generate();
                }

                WordProcessingMLDocProps.GetInstance().Generate();

                WordProcessingMLDocument.GetInstance().DisposePartElements();
                //Parts
                foreach (WordProcessingMLDocumentPart part in parts)
                {
                    part.DisposePartElements();
                }

                WordProcessingMLDocProps.GetInstance().DisposePartElements();

                GC.Collect(); // Force collection of disposed parts

                //Re-create the  physical package
                Uri inMemoryUri = new Uri("/.xml", UriKind.Relative);
                Current.PhysicalPackage.CreatePart(inMemoryUri, "application/xml");
                Current.PhysicalPackage.DeletePart(inMemoryUri);

                //Create Parts
                WordProcessingMLDocument.GetInstance().CreatePart();
                foreach (WordProcessingMLDocumentPart part in parts)
                    part.CreatePart();

                WordProcessingMLDocProps.GetInstance().CreatePart();

                PackageUtility.clearTempFiles();
            }
            finally 
            { 
                // Runs even when a step above throws, so whatever was written is flushed to the
                // package before the exception propagates.
                _PhysicalPackage.Flush();
                GC.Collect();
            }
        }

        /// <summary>
        /// Disposes only the parts that implement IDisposable; the others are left untouched.
        /// </summary>
        void DisposeSingletonParts()
        {
            for ( int i = 0; i < parts.Count; i++ )
            {
                if (parts[i] is IDisposable)
                    ((IDisposable)parts[i]).Dispose();
            }
        }

        /// <summary>
        /// Closes the current package.
        /// </summary>
        public void FinalizePackage()
        {
            // The main document is disposed first, then the collected parts, then the document
            // properties.
            WordProcessingMLDocument.GetInstance().Dispose();
            DisposeSingletonParts();
            WordProcessingMLDocProps.GetInstance().Dispose();

            if (_PhysicalPackage != null)
            {
                var partQueue = new Collection<PackagePart>();
                foreach (PackagePart part in _PhysicalPackage.GetParts())
                    partQueue.Add(part);

                for (int i = 0; i < partQueue.Count; i++)
                {
                    partQueue[i] = null;
                }
            }

            _PhysicalPackage.Close();
            // After closing, the shared instance is cleared so a later GetPackage builds a new
            // package, and PackageUtility.ResetCounters is called.
            instance = null;
            PackageUtility.ResetCounters();
        }
    }
}
