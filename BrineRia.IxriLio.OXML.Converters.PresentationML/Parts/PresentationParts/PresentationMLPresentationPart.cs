/*
 * Base of the parts that hang off the presentation part. Its constructor assigns a relationship id
 * and adds the instance to the current package's Parts collection. When CreatePart runs, the
 * relationship is created on the presentation part's physical part and points to this part's URI,
 * expressed relative to the presentation part.
 */
using System;
using System.IO.Packaging;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts
{
    abstract public class PresentationMLPresentationPart : PresentationMLPart 
    {
        #region Constructors

        protected PresentationMLPresentationPart()
        {
            // Set before the part is registered, so the id exists as soon as the part is in the
            // collection.
            _RelationId = PackageUtility.GenerateDocumentRelId();
            // add the created part to the presentation package
            PresentationMLPackage.Current.Parts.Add(this);
        }
        #endregion

        #region methods

        protected override void CreatePartRelationship()
        {
            // Prefixing "c:" turns the package paths into absolute URIs so MakeRelativeUri can
            // work; for example, "/ppt/presentation.xml" and "/ppt/slides/slide1.xml" give
            // "slides/slide1.xml".
            Uri sourceParent = new Uri("c:" + PresentationMLPresentation.GetInstance().uri);
            Uri targetParent = new Uri("c:" + this.uri);
            Uri relativeOutput = sourceParent.MakeRelativeUri(targetParent);
            // The presentation part's physical part must already exist, so the presentation part
            // has to be created before this one.
            PresentationMLPresentation.GetInstance().PhysicalPart.CreateRelationship(relativeOutput, TargetMode.Internal, this._RelationType, this.RelationId);
        }

        #endregion 
   }
}
