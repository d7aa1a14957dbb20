/*
 * Creates a package part that links itself to the presentation part. The base constructor takes
 * the next document-level relationship id and adds the part to the current package's part list.
 * CreatePartRelationship later records an internal relationship on the presentation part that
 * points to this part.
 */
using System;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts
{
    public abstract class PresentationMLPresentationPropPart : PresentationMLPresentationPart
    {
        /// <summary>
        /// The id comes from the shared document counter, so PackageUtility.ResetIds must run
        /// between conversions for numbering to restart at rId1. The base constructor takes the id
        /// and registers the part, once.
        /// </summary>
        protected PresentationMLPresentationPropPart()
        {
        }

        protected override void CreatePartRelationship()
        {
            // Both part URIs get a "c:" prefix so they become absolute URIs, which MakeRelativeUri
            // needs. The fake root drops out of the relative result.
            Uri PresentationUri = new Uri("c:" + PresentationMLPresentation.GetInstance().uri);
            Uri partUri = new Uri("c:" + uri);

            Uri relativeUri = PresentationUri.MakeRelativeUri(partUri);
            // _RelationType is inherited and is used exactly as it is set on this instance.
            PresentationMLPresentation.GetInstance().PhysicalPart.CreateRelationship(relativeUri,
                System.IO.Packaging.TargetMode.Internal, _RelationType, _RelationId);
        }
    }
     
}
