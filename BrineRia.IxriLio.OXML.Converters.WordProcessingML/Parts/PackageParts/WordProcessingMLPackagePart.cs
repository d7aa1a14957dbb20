using System;
using System.IO.Packaging;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.PackageParts
{
    /// <summary>
    /// Base of the parts related from the package root (main document, core properties).
    /// </summary>
    public abstract class WordProcessingMLPackagePart : WordProcessingMLPart
    {
        protected WordProcessingMLPackagePart()
        {
            protectedRelationId = PackageUtility.GeneratePackageRelId();
        }

        protected override void CreatePartRelationship()
        {
            // Package relationships name their target relative to the root, e.g. word/document.xml.
            Uri target = new Uri(protectedUri.OriginalString.TrimStart('/'), UriKind.Relative);
            WordProcessingMLPackage.Current.PhysicalPackage.CreateRelationship(target, TargetMode.Internal, protectedRelationType, protectedRelationId);
        }
    }
}
