using System;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts
{
    /// <summary>
    /// Represents a collection of abstract numbering and numbering 
    /// in the word/-numbering.xml part.
    /// </summary>
    public class WordProcessingMLNumbering : WordProcessingMLDocumentPart, IDisposable
    {
        /// <summary>
        /// Shared instance returned by GetInstance. Dispose sets it back to null, so the next call
        /// builds a new, empty part.
        /// </summary>
        private static WordProcessingMLPart instance = null;
        private static object syncLock = new Object();
        private bool _disposed = false;

        /// <summary>
        /// Default constructor.
        /// </summary>
        private WordProcessingMLNumbering()
        {
            // The part name is fixed, so every instance addresses the same numbering part.
            this.protectedUri = new Uri("/word/numbering.xml", UriKind.Relative);
            this.protectedContentType = Constants.ContentTypes.NumberingContentType;
            this.protectedRelationType = Constants.Namespaces.NumberingRelationshipNamespace;
        }

        /// <summary>
        /// Method for accessing a WordProcessingMLNumbering Object.
        /// </summary>
        /// <returns>Returns a WordProcessingMLNumbering Object.</returns>
        public static WordProcessingMLNumbering GetInstance()
        {
            // The instance is created on first use. The same object is then returned until Dispose
            // clears it.
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                    {
                        instance = new WordProcessingMLNumbering();
                    }
                }
            }
            return (WordProcessingMLNumbering)instance;
        }

        /// <summary>
        /// Collection of NumberingItem.
        /// </summary>
        public System.Collections.ObjectModel.Collection<NumberingItem> NumberingItems
        {
            get { return _NumberingItems; }
        }

        /// <summary>
        /// Generates the part.
        /// </summary>
        public override void Generate()
        {
            //Create Document
            this.protectedDoc = XmlUtility.CreateDocument("w:numbering");

            //Generate abstract numbering
            foreach (NumberingItem ni in _NumberingItems)
            {
                // All abstract numbering definitions are written before any numbering instance,
                // because the numbering schema requires every abstractNum to precede the num
                // elements. Merging the two loops would interleave them.
                ni.GenerateAbstractNode(this.protectedDoc.DocumentElement);
            }

            //Generate numbering
            foreach (NumberingItem ni in _NumberingItems)
            {
                ni.Generate(this.protectedDoc.DocumentElement);
            }
        }

        /// <summary>
        /// Frees resources and references to objects.
        /// </summary>
        public override void DisposePartElements()
        {
            // After this, NumberingItems returns null and Generate can no longer run.
            _NumberingItems = null;
        }

        private System.Collections.ObjectModel.Collection<NumberingItem> _NumberingItems = new System.Collections.ObjectModel.Collection<NumberingItem>();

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
                    // This clears only the shared reference; the items stay until
                    // DisposePartElements runs.
                    instance = null;
                }
                _disposed = true;
            }
        }

        #endregion

    }
}
