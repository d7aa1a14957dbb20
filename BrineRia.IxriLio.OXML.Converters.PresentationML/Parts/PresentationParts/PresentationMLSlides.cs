/*
 * Models presentation slides as package parts and builds a slide master's XML document.
 * Constructing any slide registers it with the current presentation, and the first master created
 * becomes the presentation's default master. The slide type sets the part's content type and
 * relationship type, and GenerateSlideInfo later uses the type to write the slide's id entry into
 * presentation.xml. A master's Generate first supplies a default background, then writes the
 * common slide data, color map, layout list and empty text styles. DisposePartElements must come
 * only after Generate, because it drops the objects that Generate reads.
 */
using System;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts
{
    #region PresentationMLSlide class
    public abstract class PresentationMLSlide : PresentationMLPresentationPart
    {
        #region Properties
        public CommonSlideData Content { get { return _Content; } }
        public SlideType Type { get { return _type; } }
        #endregion
        #region Constructors
        /// <summary>
        /// Chains to the private constructor first, so the slide is registered before its type is
        /// stored. Only NormalSlide and MasterSlide set a content type and relationship type; any
        /// other type leaves those fields untouched.
        /// </summary>
        public PresentationMLSlide(SlideType type) : this()
        {
            _type = type;

            switch (type)
            {
                case SlideType.NormalSlide:
                    _ContentType = Constants.ContentTypes.SlideContentType;
                    _RelationType = Constants.Namespaces.SlideRelationshipNamespace;
                    break;
                case SlideType.MasterSlide:
                    _ContentType = Constants.ContentTypes.MasterSlideContentType;
                    _RelationType = Constants.Namespaces.MasterSlideRelationshipNamespace;
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region Variables
        protected SlideType _type;
        protected CommonSlideData _Content = new CommonSlideData();

        #endregion

        #region PresentationMLSlide Parameterless constructor, private
        /// <summary>
        /// The runtime type check works even though this runs inside the base constructor, because
        /// the object already has its final type. The derived class's field initializers have also
        /// run by this point.
        /// </summary>
        private PresentationMLSlide()
        {
            //add the slide to the custom collection in presentation part
            PresentationMLPresentation.Current.AddSlide(this);
            /// Set the slide as the default masterSlide in the current presentation
            if ((PresentationMLPresentation.Current.DefaultMasterSlide == null) && (this is PresentationMLMasterSlide))
                PresentationMLPresentation.Current.DefaultMasterSlide = this as PresentationMLMasterSlide;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Generates the needed info about slide (page) inside the xml document of the presentation.xml of openxml package
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        internal XmlNode GenerateSlideInfo(XmlNode parent)
        {
            string mainNodeName = string.Empty;
            // Only the two known slide types get an element name: normal slides become p:sldId and
            // masters become p:sldMasterId.
            switch (Type)
            {
                case SlideType.NormalSlide:
                    mainNodeName = "p:sldId";
                    break;
                case SlideType.MasterSlide:
                    mainNodeName = "p:sldMasterId";
                    break;
            }
            // get the main node, the parent of all nodes
            XmlNode mainNode = XmlUtility.AddChildToNode(parent, mainNodeName);
            // set attributes
            XmlUtility.AddAttributeToNode(mainNode, "id", _Id);
            XmlUtility.AddAttributeToNode(mainNode, "r:id", _RelationId);
            // return the root node
            return mainNode;
        }
        #endregion

    }
    #endregion

    #region PresentationMLMasterSlide
    public class PresentationMLMasterSlide : PresentationMLSlide
    {
        #region Variables
        #region Master Slide Elementrs
        private ColorSchemeMap _ColorMap = new ColorSchemeMap();
        private LayoutsList _AssociatedLayoutsList = new LayoutsList();
        #endregion
        private PresentationMLTheme _AssociatedTheme;
        #endregion
        #region Properties
        public ColorSchemeMap ColorMap { get { return _ColorMap; } }
        public LayoutsList AssociatedLayoutsList { get { return _AssociatedLayoutsList; } }
        public PresentationMLTheme AssociatedTheme
        {
            get { return _AssociatedTheme; }
            set { _AssociatedTheme = value; }
        }
        #endregion


        public PresentationMLMasterSlide() : base (SlideType.MasterSlide)
        {
            _uri = new Uri(string.Concat("/ppt/slideMasters/slideMaster", PackageUtility.GeneratePartID(_type), ".xml"), UriKind.Relative);
            // The post-increment gives this master the shared static counter's current value and
            // then advances the counter, so masters created one after another get consecutive ids.
            _Id = (PackageUtility.uniqueMasterPartId++).ToString();
        }

        /// <summary>
        /// Generates the xml related to presentation master slide
        /// </summary>
        public override void Generate()
        {
            _Doc = XmlUtility.CreateDocument("p:sldMaster");

            // Must run before _Content.Generate, so that a missing background is created in time
            // to be written.
            initializeDefaults();

            // Children are appended in the order the PresentationML schema gives for p:sldMaster:
            // common slide data, color map, layout list, then text styles.
            _Content.Generate(_Doc.DocumentElement);
            _ColorMap.Generate(_Doc.DocumentElement);
            _AssociatedLayoutsList.Generate(_Doc.DocumentElement);
            XmlNode txStyleNode = XmlUtility.AddChildToNode(_Doc.DocumentElement, "p:txStyles");
            XmlUtility.AddChildToNode(txStyleNode, "p:titleStyle");
            XmlUtility.AddChildToNode(txStyleNode, "p:bodyStyle");
            XmlUtility.AddChildToNode(txStyleNode, "p:otherStyle");
        }

        /// <summary>
        /// After this call, Generate throws a NullReferenceException, because it dereferences
        /// _Content.
        /// </summary>
        public override void DisposePartElements()
        {
            _Content = null;
            _ColorMap = null;
            _AssociatedLayoutsList = null;

        }

        private void initializeDefaults()
        {
            // An existing background on Content is kept. Otherwise a solid fill using the bg1
            // scheme color is added, and the default color map resolves bg1 to lt1.
            if (_Content.Background == null)
            {
                _Content.Background = new SlideBackground();
                _Content.Background.Properties = new BackgroundProperties();
                _Content.Background.Properties.Fill = new SolidFill(new SchemeColor("bg1", 100000));
            }
        }
    }
    #endregion
}
