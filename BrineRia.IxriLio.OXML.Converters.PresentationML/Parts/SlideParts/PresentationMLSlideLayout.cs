/*
 * Builds a slide layout part from common slide data and links it to the presentation's master
 * slides. Each instance takes a numbered URI from a static counter and an id from a counter kept
 * in PackageUtility. Generate fills in a default background when none is set, writes the content
 * under p:sldLayout, and adds a color map override that follows the master.
 */
using System;
using System.IO.Packaging;

using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts
{
	/// <summary>
	/// p:sldLayout (Slide Layout)
	/// § 13.3.6
	/// </summary>
	public class PresentationMLSlideLayout : PresentationMLSlidePart, IDisposable
	{
		/// <summary>
		/// Post-incremented in the constructor, so layouts get slideLayout1.xml, slideLayout2.xml
		/// and so on until PackageUtility.ResetIds sets it back to 1.
		/// </summary>
		internal static int _LayoutCounter = 1;
		private CommonSlideData _Content = new CommonSlideData();
		public CommonSlideData Content { get { return _Content; } }

		/// <summary>
		/// Constructor for PresentationMLSlideLayout
		/// </summary>
		public PresentationMLSlideLayout()
		{
			// Takes the current shared id and then advances it, so two layouts built one after
			// another get consecutive ids.
			this._Id = (PackageUtility.uniqueMasterPartId++).ToString();
			this._uri = new Uri("/ppt/slideLayouts/slideLayout" + _LayoutCounter++ + ".xml",UriKind.Relative);
			this._ContentType = Constants.ContentTypes.SlideLayoutContentType;
			this._RelationType = Constants.Namespaces.SlideLayoutRelationshipNamespace;
		}

		/// <summary>
		/// Constructor for SlideLayout with name
		/// </summary>
		/// <param name="name">Name of layout element</param>
		public PresentationMLSlideLayout(string name) : this()
		{
			this._Content.Name = name;
		}

		/// <summary>
		/// Generate the XML for the SlideLayout part
		/// </summary>
		public override void Generate()
		{
			initializeDefaults();
			this._Doc = XmlUtility.CreateDocument("p:sldLayout");
			this._Content.Generate(this._Doc.DocumentElement);
			var node = XmlUtility.AddChildToNode(this._Doc.DocumentElement, "p:clrMapOvr");
			XmlUtility.AddChildToNode(node, "a:masterClrMapping");
		}

		public override void DisposePartElements()
		{
			// Content is dropped here, so Generate must run before this call.
			this._Content = null;
		}

		/// <summary>
		/// Creates the SlideLayout Master Part relationship
		/// </summary>
		protected override void CreatePartRelationship()
		{
			// Masters always need to be the first slide uri
			foreach (var p in PresentationMLPresentation.GetInstance().Slides)
			{
				// For each master found among the presentation's slides, two relationships are
				// made: master to layout with this layout's type and id, and layout to master with
				// the master's type and id.
				if (p is Parts.PresentationParts.PresentationMLMasterSlide)
				{
					// The c: prefix makes the URIs absolute so MakeRelativeUri can produce a
					// relative path between them.
					var presUri = new Uri("c:" + p.uri);
					var layoutUri = new Uri("c:" + uri);
					var relativeUri = presUri.MakeRelativeUri(layoutUri);
					p.PhysicalPart.CreateRelationship(relativeUri, TargetMode.Internal, _RelationType, _RelationId);

					// Create the SlideLayout to Master relationship
					relativeUri = layoutUri.MakeRelativeUri(presUri);
					physicalPart.CreateRelationship(relativeUri, TargetMode.Internal, 
						p.RelationType, p.RelationId);
				}
			}
		}

		/// <summary>
		/// Sets up required default elements. This method keeps us
		/// from writing empty element null checks.
		/// </summary>
		private void initializeDefaults()
		{
			// Only a missing background is filled in, as a solid fill of scheme color bg1 with
			// alpha 0, using the SchemeColor constructor that takes an alpha.
			if (_Content.Background == null)
			{
				_Content.Background = new SlideBackground();
				_Content.Background.Properties = new BackgroundProperties();
				_Content.Background.Properties.Fill = new SolidFill(new SchemeColor("bg1", 0));
			}
		}

		public void Dispose()
		{
			// The layout numbering is reset by PackageUtility.ResetIds, so the next package starts
			// again at slideLayout1.xml while disposing one layout leaves the numbering going.
		}
	}
}
