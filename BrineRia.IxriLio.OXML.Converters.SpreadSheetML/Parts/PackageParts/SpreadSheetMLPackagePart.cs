using System;
using System.IO.Packaging;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts
{
    /// <summary>
    /// Base of the parts related to the package root; each takes a package relationship id.
    /// </summary>
    public abstract class SpreadSheetMLPackagePart : SpreadSheetMLPart
    {
        protected SpreadSheetMLPackagePart()
        {
            _RelationId = PackageUtility.GeneratePackageRelId();
        }

        protected override void CreatePartRelationship()
        {
            SpreadSheetMLPackage.Current.PhysicalPackage.CreateRelationship(_uri, TargetMode.Internal, _RelationType, _RelationId);
        }
    }
}
