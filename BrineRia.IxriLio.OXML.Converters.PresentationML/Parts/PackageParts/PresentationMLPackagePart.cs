/*
 * Base for parts related directly to the package root. Each instance takes a fresh package-level
 * relationship id when it is built, and CreatePartRelationship registers the part's URI on the
 * shared package.
 */
using System;
using System.IO.Packaging;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts
{
    public abstract class PresentationMLPackagePart : PresentationMLPart
    {
        #region Protected Constructors

        protected PresentationMLPackagePart()
        {
            _RelationId = PackageUtility.GeneratePackageRelId();
        }


        #endregion

        #region Protected Methods

        protected override void CreatePartRelationship()
        {
            Uri packageRoot = new Uri("c:/");
            // Anchoring both URIs at c:/ turns the part's absolute path into a root-relative one;
            // for example, /ppt/presentation.xml becomes ppt/presentation.xml.
            Uri completeUri = new Uri("c:" + this.uri);

            Uri targetSpecific = packageRoot.MakeRelativeUri(completeUri);

            PresentationMLPackage.Current.PhysicalPackage.CreateRelationship(targetSpecific, TargetMode.Internal, _RelationType, _RelationId);
        }
        #endregion
    }
}
