namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts
{
    using System;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

    /// <summary>
    /// Represents the package parts.
    /// </summary>
    public class SpreadSheetMLDocProps : SpreadSheetMLPackagePart, IDisposable
    {
        #region Fields

        /// <summary>
        /// When this is null, Generate writes an empty coreProperties element.
        /// </summary>
        public DocInfo pdocinfo;

        /// <summary>
        /// One shared instance. Dispose clears it so the next GetInstance builds a new one.
        /// </summary>
        private static SpreadSheetMLPart instance;

        private static object syncLock = new object();

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadSheetMLDocProps"/> class.
        /// </summary>
        private SpreadSheetMLDocProps()
        {
            // Core properties always live at this fixed name, one per package.
            _uri = new Uri("/docProps/core.xml", UriKind.Relative);
            _ContentType = Constants.ContentTypes.DocPropsCoreContentType;
            _RelationType = Constants.Namespaces.DocPropsCoreRelationshipNamespace;
        }

        #region Public Properties

        /// <summary>
        /// Gets the current instance.
        /// </summary>	
        internal static SpreadSheetMLDocProps Current
        {
            // Null before the first GetInstance and after Dispose.
            get { return (SpreadSheetMLDocProps)instance; }
        }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <returns></returns>
        public static SpreadSheetMLDocProps GetInstance()
        {
            // Built on first call and reused until Dispose clears it.
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                        instance = new SpreadSheetMLDocProps();
                }
            }
            return (SpreadSheetMLDocProps)instance;
        }
        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// Generates the xml file for this part
        /// </summary>
        protected override void Generate()
        {
            _Doc = XmlUtility.CreateDocument("cp:coreProperties");
            if (pdocinfo != null)
            {
                pdocinfo.Generate(_Doc.DocumentElement);
            }
        }

        #region IDisposable Members

        // Track whether Dispose has been called.
        private bool _disposed = false;

        public void Dispose()
        {
            Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Clearing the shared instance lets the next conversion start with fresh
                    // properties. This happens only on the first Dispose.
                    instance = null;
                }
            }
            _disposed = true;
        }

        #endregion
        #endregion Protected Methods
    }
}
