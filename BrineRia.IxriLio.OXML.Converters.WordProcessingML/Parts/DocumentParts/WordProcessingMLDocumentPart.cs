using System;
using System.IO.Packaging;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.PackageParts;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts
{
    /// <summary>
    /// Base of the parts related from the main document (styles, settings, fonts, numbering,
    /// headers, footers, images, hyperlinks). Each takes a document relationship id, and a part
    /// built while a package is open joins that package's Parts, which WritePackage writes.
    /// </summary>
    public abstract class WordProcessingMLDocumentPart : WordProcessingMLPart
    {
        protected WordProcessingMLDocumentPart()
        {
            protectedRelationId = PackageUtility.GenerateDocumentRelId();
            Register();
        }

        /// <summary>
        /// Adds the part to the current package's Parts unless it is there already.
        /// </summary>
        internal void Register()
        {
            WordProcessingMLPackage package = WordProcessingMLPackage.Current;
            if (package != null && !package.Parts.Contains(this))
            {
                package.Parts.Add(this);
            }
        }

        /// <summary>
        /// Relates the part from the main document part, by a target relative to it.
        /// </summary>
        protected override void CreatePartRelationship()
        {
            PackagePart document = WordProcessingMLDocument.GetInstance().PhysicalPart;
            Uri target = PackUriHelper.GetRelativeUri(document.Uri, protectedUri);
            document.CreateRelationship(target, TargetMode.Internal, protectedRelationType, protectedRelationId);
        }
    }
}
