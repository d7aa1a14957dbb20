using System;
using System.Collections.ObjectModel;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.PackageParts
{
    /// <summary>
    /// The main document part, /word/document.xml: one shared instance until Dispose. Its body
    /// holds the sections in order; the last section's properties close the body.
    /// </summary>
    public class WordProcessingMLDocument : WordProcessingMLPackagePart, IDisposable
    {
        private static WordProcessingMLPart instance;
        private static object syncLock = new object();

        private Collection<Section> _sections = new Collection<Section>();
        private WordProcessingMLHeader _currentHeader;
        private WordProcessingMLFooter _currentFooter;

        private WordProcessingMLDocument()
        {
            protectedUri = new Uri("/word/document.xml", UriKind.Relative);
            protectedContentType = Constants.ContentTypes.DocumentContentType;
            protectedRelationType = Constants.Namespaces.DocumentRelationshipNamespace;
        }

        public static WordProcessingMLDocument GetInstance()
        {
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                    {
                        instance = new WordProcessingMLDocument();
                    }
                }
                // The parts every document refers to are written with it, even if they were
                // made before the package was open.
                WordProcessingMLStyles.GetInstance().Register();
                WordProcessingMLSettings.GetInstance().Register();
                WordProcessingMLFonts.GetInstance().Register();
            }
            return (WordProcessingMLDocument)instance;
        }

        /// <summary>
        /// Gets the sections, in document order.
        /// </summary>
        public Collection<Section> Sections
        {
            get { return _sections; }
        }

        /// <summary>
        /// Gets the last section; a first one is made when there is none.
        /// </summary>
        public Section CurrentSection
        {
            get
            {
                if (_sections.Count == 0)
                {
                    _sections.Add(new Section());
                }
                return _sections[_sections.Count - 1];
            }
        }

        /// <summary>
        /// Gets or sets the header made last.
        /// </summary>
        public WordProcessingMLHeader CurrentHeader
        {
            get { return _currentHeader; }
            set { _currentHeader = value; }
        }

        /// <summary>
        /// Gets or sets the footer made last.
        /// </summary>
        public WordProcessingMLFooter CurrentFooter
        {
            get { return _currentFooter; }
            set { _currentFooter = value; }
        }

        /// <summary>
        /// Starts a new section; later content goes into it.
        /// </summary>
        public void AddSection(Section section)
        {
            _sections.Add(section);
        }

        /// <summary>
        /// Adds a paragraph or a table to the current section.
        /// </summary>
        public void AddContent(IContent content)
        {
            CurrentSection.AddContent(content);
        }

        public override void Generate()
        {
            protectedDoc = XmlUtility.CreateDocument("w:document");
            XmlNode body = XmlUtility.AddChildToNode(protectedDoc.DocumentElement, "w:body");
            Section last = CurrentSection;
            foreach (Section section in _sections)
            {
                // Earlier sections end in a paragraph carrying their w:sectPr; the last one's
                // w:sectPr is the body's last child.
                if (section == last)
                {
                    section.EndSection = true;
                }
                section.Generate(body);
            }
            last.GenerateSectionProperties(XmlUtility.AddChildToNode(body, last.TagName));
        }

        public override void DisposePartElements()
        {
            _sections = null;
            _currentHeader = null;
            _currentFooter = null;
        }

        public void Dispose()
        {
            instance = null;
        }
    }
}
