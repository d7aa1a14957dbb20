/*
 * Represents one ordinary slide part. It fixes its package URI and id when constructed, keeps the
 * layout it is based on, and builds the p:sld XML document from the shared slide content when
 * generated. Generate fills in a default background if none was set, serialises the content, and
 * then appends the colour map override, so the override lands after the content.
 * CreatePartRelationship links the slide part to its layout part through a relative URI.
 */
using System;
using System.IO.Packaging;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts
{
    public class PresentationMLNormalSlide : PresentationMLSlide
    {
        private PresentationMLSlideLayout _AssociatedLayout;

		public PresentationMLSlideLayout AssociatedLayout
		{
			get { return _AssociatedLayout;}
			set	{	_AssociatedLayout = value; }
		}

        public PresentationMLNormalSlide()
            : base(SlideType.NormalSlide)
        {

            this.initializeSlide();
            // With no layout argument, a fresh layout is created and registered in the default
            // master's layout list; this requires PresentationMLPresentation.Current to be set
            // already.
            _AssociatedLayout = new PresentationMLSlideLayout();
            PresentationMLPresentation.Current.DefaultMasterSlide.AssociatedLayoutsList.Layouts.Add(new LayoutId(_AssociatedLayout));
        }

        public PresentationMLNormalSlide(PresentationMLSlideLayout associatedLayout)
            : base(SlideType.NormalSlide)
        {

            this.initializeSlide();
            // The supplied layout is only referenced here and is not added to any master's layout
            // list.
            _AssociatedLayout = associatedLayout;
        }

        #region IPresentationMLPart Members

        public override void Generate()
        {
            _Doc = XmlUtility.CreateDocument("p:sld");

            this.initializeDefaults();
            _Content.Generate(_Doc.DocumentElement);

            XmlNode clrMapOvrNode = XmlUtility.AddChildToNode(_Doc.DocumentElement, "p:clrMapOvr");
            XmlUtility.AddChildToNode(clrMapOvrNode, "a:masterClrMapping");

        }

        public override void DisposePartElements()
        {
            // Generate dereferences the content, so it must run before this call.
            _Content = null;
        }

        #endregion

        protected override void CreatePartRelationship()
        {
            base.CreatePartRelationship();

            //Calculate the relative relation between the slide and its layout part.
            Uri actualUri = new Uri("c:" + uri);
            Uri relatedUri = new Uri("c:" + _AssociatedLayout.uri);
            // The c: prefix makes both part URIs absolute, which MakeRelativeUri requires; for
            // example, /ppt/slides/slide2.xml against /ppt/other/part.xml yields
            // ../other/part.xml.
            Uri relativeUri = actualUri.MakeRelativeUri(relatedUri);

            physicalPart.CreateRelationship(relativeUri, TargetMode.Internal, _AssociatedLayout.RelationType, _AssociatedLayout.RelationId);
        }

        private void initializeDefaults()
        {
            // Background initialization
            if (_Content.Background == null)
            {
				_Content.Background = new SlideBackground();
				_Content.Background.Properties = new BackgroundProperties();
                _Content.Background.Properties.Fill = new SolidFill(new SchemeColor("bg1", 100000));
            }
        }

        void initializeSlide()
        {
            _uri = new Uri("/ppt/slides/slide" + PackageUtility.GeneratePartID(_type) + ".xml", UriKind.Relative);
            // The file number comes from PackageUtility.GeneratePartID for this slide type. The id
            // is the shared counter's value read before it is incremented, so slides created one
            // after another get consecutive ids.
            _Id = (PackageUtility.uniquePartId++).ToString();
        }
    }
}
