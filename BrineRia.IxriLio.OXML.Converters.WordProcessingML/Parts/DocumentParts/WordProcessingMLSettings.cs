using System;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts
{
    /// <summary>
    /// The document settings part, /word/settings.xml: one shared instance until Dispose. It also
    /// holds the document defaults that the styles part writes.
    /// </summary>
    public class WordProcessingMLSettings : WordProcessingMLDocumentPart, IDisposable
    {
        private static WordProcessingMLPart instance;
        private static object syncLock = new object();

        private DocumentSettings _documentSettings;
        private DefaultSettings _defaults;

        private WordProcessingMLSettings()
        {
            protectedUri = new Uri("/word/settings.xml", UriKind.Relative);
            protectedContentType = Constants.ContentTypes.SettingsContentType;
            protectedRelationType = Constants.Namespaces.SettingsRelationshipNamespace;
        }

        public static WordProcessingMLSettings GetInstance()
        {
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                    {
                        instance = new WordProcessingMLSettings();
                    }
                }
            }
            return (WordProcessingMLSettings)instance;
        }

        /// <summary>
        /// Gets or sets the settings written to settings.xml.
        /// </summary>
        public DocumentSettings DocumentSettings
        {
            get { return _documentSettings; }
            set { _documentSettings = value; }
        }

        /// <summary>
        /// Gets or sets the document defaults (w:docDefaults) of the styles part; null writes
        /// the styles part's own defaults.
        /// </summary>
        public DefaultSettings Defaults
        {
            get { return _defaults; }
            set { _defaults = value; }
        }

        public override void Generate()
        {
            protectedDoc = XmlUtility.CreateDocument("w:settings");
            if (_documentSettings != null)
            {
                _documentSettings.Generate(protectedDoc.DocumentElement);
            }
        }

        public override void DisposePartElements()
        {
            _documentSettings = null;
            _defaults = null;
        }

        public void Dispose()
        {
            instance = null;
        }
    }
}
