namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkSheetParts
{
    using System;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

    /// <summary>
    /// Represents the work sheet parts.
    /// </summary>
    public class SpreadSheetMLWorkSheetPart : SpreadSheetMLPart
    {
        protected string _Name;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadSheetMLWorkSheetPart"/> class.
        /// </summary>
        protected SpreadSheetMLWorkSheetPart()
        {
            // Derived constructors run after this one and may replace the uri, content type and
            // relation type; SpreadSheetMLDrawing does.
            _uri = new Uri(String.Format("/xl/worksheets/sheet{0}.xml", _Id), UriKind.Relative);
            _ContentType = Constants.ContentTypes.WorkSheetContentType;
            _RelationType = Constants.Namespaces.WorkSheetRelationshipNamespace;
            _RelationId = SpreadSheetMLWorkBook.Current.CurrentSheet.GenerateWorkSheetRelID();
        }

        /// <summary>
        /// Relates the part to the sheet being written (the current sheet).
        /// </summary>
        protected override void CreatePartRelationship()
        {
            SpreadSheetMLWorkSheet sheet = SpreadSheetMLWorkBook.Current.CurrentSheet;
            sheet.AssertPhysicalPart();
            CreateRelationshipFrom(sheet.PhysicalPart);
        }

        /// <summary>
        /// Asserts the physical part.
        /// </summary>
        internal void AssertPhysicalPart()
        {
            // Creates the package part once; later calls reuse it.
            if (physicalPart == null)
            {
                physicalPart = SpreadSheetMLPackage.Current.PhysicalPackage.CreatePart(_uri, _ContentType);
            }
        }
    }
}
