/*
 * Models the single presentation part at /ppt/presentation.xml as a lazily created singleton that
 * tracks slides, themes, slide and notes sizes and the default text style. AddSlide adds a slide
 * and makes it the current slide; WritePackage later moves CurrentSlide as each slide part is
 * written. Generate builds the part's XML from these members, and DisposePartElements drops the
 * non-slide members afterwards. Dispose clears the singleton so the next GetInstance starts fresh.
 */
using System;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Presentation;
using System.Collections.ObjectModel;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts;
using System.IO.Packaging;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts
{
    public class PresentationMLPresentation : PresentationMLPackagePart, IDisposable
    {
        /// <summary>
        /// Typed as the base part class and cast back on every read.
        /// </summary>
        private static PresentationMLPart instance;
        private static object syncLock = new object();
        private PresentationMLPresentation()
        {
            _uri = new Uri("/ppt/presentation.xml", UriKind.Relative);

            _ContentType = Constants.ContentTypes.PresentationContentType;
            _RelationType = Constants.Namespaces.PresentationRelationshipNamespace;
        }

        public static PresentationMLPresentation GetInstance()
        {
            // The first call builds the instance; later calls return it until Dispose clears it.
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                        instance = new PresentationMLPresentation();
                }               
            }

            return (PresentationMLPresentation)instance;
        }


        private PresentationMLSlide _CurrentSlide;
        public PresentationMLSlide CurrentSlide
        {
            get { return _CurrentSlide; }
            internal set { _CurrentSlide = value; }
        }


        public void AddSlide(PresentationMLSlide slide)
        {
            _slides.Add(slide);
            // The slide just appended is always the last entry, so it becomes the current slide.
            _CurrentSlide = _slides[_slides.Count - 1];
        }



        private PresentationMLMasterSlide _DefaultMasterSlide;
        public PresentationMLMasterSlide DefaultMasterSlide
        {
            get { return _DefaultMasterSlide; }
            set { _DefaultMasterSlide = value; }
        }
        internal static PresentationMLPresentation Current
        {
            get { return (PresentationMLPresentation)instance; }
        }

        private Collection<PresentationMLSlide> _slides = new Collection<PresentationMLSlide>();
        public Collection<PresentationMLSlide> Slides
        {
            get { return _slides; }
        }

        private Collection<PresentationMLTheme> _themes = new Collection<PresentationMLTheme>();
        public Collection<PresentationMLTheme> Themes
        {
            get { return _themes; }
        }

        /// <summary>
        /// These defaults are used unless replaced; setting either size to null leaves its element
        /// out of Generate.
        /// </summary>
        private PresentationSlideSize _SlideSize = new PresentationSlideSize(14175L, 10773L);

        public PresentationSlideSize SlideSize
        {
            get { return _SlideSize; }
            set { _SlideSize = value; }
        }

        private NotesSlideSize _NotesSize = new NotesSlideSize(6858000.0, 9144000.0);
        public NotesSlideSize NotesSize
        {
            get { return _NotesSize; }
            set { _NotesSize = value; }
        }

        private PresentationDefaultTextStyle _TextStyle = new PresentationDefaultTextStyle();
        public PresentationDefaultTextStyle TextStyle
        {
            get { return _TextStyle; }
            set { _TextStyle = value; }
        }
        #region Public Methods

        public override void Generate()
        {
            // Each call starts a new document with root p:presentation, so calling Generate twice
            // replaces the earlier XML.
            _Doc = XmlUtility.CreateDocument("p:presentation");

            // Children are appended in a fixed order: slide id lists, slide size, notes size,
            // default text style; the lists are omitted when there are no slides.
            if (_slides.Count > 0)
            {
                GeneratePresentationSlides(_Doc.DocumentElement);
            }

            if (_SlideSize != null)
            {
                _SlideSize.Generate(_Doc.DocumentElement);
            }

            if (_NotesSize != null)
            {
                _NotesSize.Generate(_Doc.DocumentElement);
            }
            if (_TextStyle != null)
            {
                _TextStyle.Generate(_Doc.DocumentElement);
            }
        }

        public override void DisposePartElements()
        {
            // The slides and CurrentSlide are left in place; only themes, sizes and text style are
            // released.
            _themes = null;
            _SlideSize = null;
            _NotesSize = null;
            _TextStyle = null;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Loops through the slides and calls generate DOM model to the slides
        /// </summary>
        private void GeneratePresentationSlides(XmlNode parent)
        {
            // Both lists are added once any slide exists, even if every slide is of the same type.
            XmlNode masterSlideListNode = XmlUtility.AddChildToNode(parent, "p:sldMasterIdLst");
            XmlNode slidesSlideListNode = XmlUtility.AddChildToNode(parent, "p:sldIdLst");

            foreach (PresentationMLSlide p in _slides)
            {
                //To put each slide into the list that matches its type
                switch (p.Type)
                {
                    // Each slide writes its own entry into the list for its type; slides of any
                    // other type get no entry.
                    case SlideType.NormalSlide:
                        p.GenerateSlideInfo(slidesSlideListNode );
                        break;
                    case SlideType.MasterSlide :
                        p.GenerateSlideInfo(masterSlideListNode);
                        break;
                }
                
            }
        }
        #endregion

        public void Dispose()
        {
            // Only the static reference is cleared; the slides and other fields of the old object
            // are not touched.
            instance = null;
        }
    }
}
