/*
 * Builds a theme part of the package. Each new instance takes the next number from a static
 * counter, which fixes its Id and its part name: the first theme becomes /ppt/theme/theme1.xml and
 * the second theme2.xml. Generate creates the XML document and fills it from the theme elements,
 * which each theme builds itself with a default set. CreatePartRelationship links the part from
 * the presentation and from every master slide. PackageUtility.ResetIds resets the counter so a
 * later run numbers its themes from 1 again.
 */
using System;
using System.IO.Packaging;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts
{
    public class PresentationMLTheme : PresentationMLSlidePart, IDisposable
    {
        /// <summary>
        /// Shared by every instance and advanced by the constructor. Its value carries over between
        /// runs until PackageUtility.ResetIds sets it back to 1.
        /// </summary>
        internal static int _ThemeCounter = 1;

        private ThemeElements _ThemeElements;
        public ThemeElements ThemeElements
        {
            get { return _ThemeElements; }
        }

        public PresentationMLTheme()
        {
            // Post-increment: the instance takes the current value and then the counter moves on,
            // so consecutive instances get "1", "2", "3".
            _Id = (_ThemeCounter++).ToString();
            _uri = new Uri( "/ppt/theme/theme" + _Id + ".xml", UriKind.Relative);
            _ContentType = Constants.ContentTypes.ThemeContentType;
            _RelationType = Constants.Namespaces.ThemeRelationshipNamespace;
        }

        /// <summary>
        /// Método que permite generar el documento XML que representa el tema
        /// </summary>
        public override void Generate()
        {
            _Doc = XmlUtility.CreateDocument( "a:theme" );

            // Every theme gets the built-in defaults, since no caller can set its elements.
            if( _ThemeElements == null )
            {
                GenerateDefaultThemes();
            }

            _ThemeElements.Generate( _Doc.DocumentElement );
        }

        public override void DisposePartElements()
        {
            _ThemeElements = null;
        }

        protected override void CreatePartRelationship()
        {
            // MakeRelativeUri needs absolute addresses, so both part names get a "c:" prefix. For
            // example, going from c:/ppt/presentation.xml to c:/ppt/theme/theme1.xml yields
            // theme/theme1.xml.
            Uri _fromUri = new Uri( "c:" + PresentationMLPresentation.GetInstance().uri );
            Uri _toUri = new Uri("c:" + uri);


            Uri _partUri = _fromUri.MakeRelativeUri(_toUri);

            PresentationMLPresentation.GetInstance().PhysicalPart.CreateRelationship(_partUri, TargetMode.Internal, _RelationType, _RelationId);

            // The same relationship type and id are added to each master slide in the
            // presentation's slide list. Ordinary slides fail the type test and are skipped.
            foreach (PresentationMLSlide _slide in PresentationMLPresentation.GetInstance().Slides )
            {
                if( _slide is PresentationMLMasterSlide )
                {
                    _fromUri = new Uri("c:" + _slide.uri);
                    _toUri = new Uri("c:" + uri);

                    _partUri = _fromUri.MakeRelativeUri(_toUri);

                    _slide.PhysicalPart.CreateRelationship(_partUri, TargetMode.Internal, _RelationType, _RelationId);
                }
            }
            
        }

        /// <summary>
        /// Fills the theme with defaults. The fill list and the background fill list each get one
        /// solid and two gradient fills, and the line list gets three outlines. Three effect styles
        /// are added, and only the third carries a 3D scene, with an orthographicFront camera and a
        /// light rig set to threePt and t.
        /// </summary>
        private void GenerateDefaultThemes()
        {
            _ThemeElements = new ThemeElements();
            _ThemeElements.ColorScheme = new ColorScheme();
            _ThemeElements.FontScheme = new FontScheme();
            _ThemeElements.FormatScheme = new FormatScheme();
            _ThemeElements.FormatScheme.FillStyleList = new FillStyleList();
            _ThemeElements.FormatScheme.FillStyleList.FillCollection.Add( new SolidFill() );
            _ThemeElements.FormatScheme.FillStyleList.FillCollection.Add( new GradientFill() );
            _ThemeElements.FormatScheme.FillStyleList.FillCollection.Add( new GradientFill() );

            _ThemeElements.FormatScheme.LineStyleList = new LineStyleList();

            _ThemeElements.FormatScheme.LineStyleList.AddOutline( new Outline() );
            _ThemeElements.FormatScheme.LineStyleList.AddOutline( new Outline() );
            _ThemeElements.FormatScheme.LineStyleList.AddOutline( new Outline() );

            _ThemeElements.FormatScheme.EffectStyleList = new EffectStyleList();

            EffectStyle effectStyle = new EffectStyle() ;
            effectStyle.EffectList = new EffectList() ;
            _ThemeElements.FormatScheme.EffectStyleList.AddEffectStyle( effectStyle ) ;

            effectStyle = new EffectStyle();
            effectStyle.EffectList = new EffectList();
            _ThemeElements.FormatScheme.EffectStyleList.AddEffectStyle(effectStyle);

            effectStyle = new EffectStyle();
            effectStyle.EffectList = new EffectList();
            ThreeDSceneProperties sceneProperties = new ThreeDSceneProperties();
            effectStyle.ThreeDScenceProperties = sceneProperties;

            sceneProperties.Camera = new Camera();
            sceneProperties.Camera.PresetCameraType = PresetCameraType.orthographicFront;
            sceneProperties.LightRig = new LightRig();
            sceneProperties.LightRig.RigDirection= RigDirectionType.t;
            sceneProperties.LightRig.RigPreset = RigPresetType.threePt;
            _ThemeElements.FormatScheme.EffectStyleList.AddEffectStyle(effectStyle);

            _ThemeElements.FormatScheme.BackgroundFillStyleList = new BackgroundFillStyleList();
            _ThemeElements.FormatScheme.BackgroundFillStyleList.FillCollection.Add(new SolidFill());
            _ThemeElements.FormatScheme.BackgroundFillStyleList.FillCollection.Add(new GradientFill());
            _ThemeElements.FormatScheme.BackgroundFillStyleList.FillCollection.Add(new GradientFill());
        }

        /// <summary>
        /// The counter is reset by PackageUtility.ResetIds, not here, so disposing one theme does
        /// not make the next theme reuse a number.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
