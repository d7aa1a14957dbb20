using System;
using System.Collections.Generic;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts
{
    /// <summary>
    /// Singleton holding the fonts written to the font table part, with each name kept once.
    /// </summary>
    public class WordProcessingMLFonts : WordProcessingMLDocumentPart, IDisposable
    {
        private static WordProcessingMLPart instance = null;
        private static object syncLock = new Object();
        private bool _disposed = false;

        /// <summary>
        /// Default constructor.
        /// </summary>
        private WordProcessingMLFonts()
        {
            this.protectedUri = new Uri("/word/fontTable.xml", UriKind.Relative);
            this.protectedContentType = Constants.ContentTypes.FontsContentType;
            this.protectedRelationType = Constants.Namespaces.FontsRelationshipNamespace;
        }

        /// <summary>
        /// Method for accessing a WordProcessingMLFonts Object.
        /// </summary>
        /// <returns>Returns a WordProcessingMLFonts Object.</returns>
        public static WordProcessingMLFonts GetInstance()
        {
            // The instance is checked again inside the lock, so two threads that both pass the
            // first check still create only one instance.
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                    {
                        instance = new WordProcessingMLFonts();
                    }
                }
            }
            return (WordProcessingMLFonts)instance;
        }

        /// <summary>
        /// Adds a font unless a font with the same name was already added.
        /// </summary>
        /// <param name="font">Font to add.</param>
        public void AddFont(Font font)
        {
            // The name comparison is ordinal and case-sensitive, so "Arial" and "arial" are both
            // kept. The first font added under a name wins and later ones are dropped.
            foreach (Font f in _Fonts)
            {
                if (font.FontName == f.FontName)
                    return;
            }
            _Fonts.Add(font);
        }

        /// <summary>
        /// Generates the Fonts.
        /// </summary>
        public override void Generate()
        {
            //Create Document
            this.protectedDoc = XmlUtility.CreateDocument("w:fonts");

            //Generate Fonts
            foreach (Font font in _Fonts)
            {
                // Fonts are written in the order they were first added.
                font.Generate(this.protectedDoc.DocumentElement);
            }
        }

        /// <summary>
        /// Frees resources and references to objects.
        /// </summary>
        public override void DisposePartElements()
        {
            // After this, AddFont and Generate can no longer be used.
            _Fonts = null;
        }

        private List<Font> _Fonts = new List<Font>();

        #region IDisposable Members

        /// <summary>
        /// See <see cref="System.IDisposable"/>
        /// </summary>
        /// <remarks>
        /// See <see cref="M:System.IDisposable.Dispose"/>
        /// </remarks>
        public void Dispose()
        {
            //Dispose of unmanaged resources.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        /// <param name="disposing">Boolean value.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // This resets the shared reference, so GetInstance builds a fresh, empty font
                    // table next time.
                    instance = null;
                }
                _disposed = true;
            }
        }

        #endregion

    }
}
