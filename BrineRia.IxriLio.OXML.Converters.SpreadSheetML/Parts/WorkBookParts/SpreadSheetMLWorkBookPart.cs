using System.IO.Packaging;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts
{
    /// <summary>
    /// Base of the parts related to the workbook (worksheets, styles); each takes a workbook
    /// relationship id.
    /// </summary>
    public abstract class SpreadSheetMLWorkBookPart : SpreadSheetMLPart
    {
        protected SpreadSheetMLWorkBookPart()
        {
            _RelationId = PackageUtility.GenerateWorkBookRelId();
        }

        /// <summary>
        /// Creates the package part once, so that parts related to this one can be linked before
        /// it is written.
        /// </summary>
        internal void AssertPhysicalPart()
        {
            if (physicalPart == null)
            {
                physicalPart = SpreadSheetMLPackage.Current.PhysicalPackage.CreatePart(_uri, _ContentType, CompressionOption.Normal);
            }
        }

        protected override void CreatePartRelationship()
        {
            CreateRelationshipFrom(SpreadSheetMLWorkBook.Current.PhysicalPart);
        }
    }
}
