namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.DrawingParts
{
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkSheetParts;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

    /// <summary>
    /// Base of the parts a drawing refers to. Each takes a drawing relation id when built and is
    /// related to the drawing of the sheet being written.
    /// </summary>
    public abstract class SpreadSheetMLDrawingPart : SpreadSheetMLPart
    {
        protected SpreadSheetMLDrawingPart()
        {
            _RelationId = PackageUtility.GenerateDrawingRelId();
        }

        protected override void CreatePartRelationship()
        {
            SpreadSheetMLDrawing drawing = SpreadSheetMLWorkBook.Current.CurrentSheet.DrawingPart;
            drawing.AssertPhysicalPart();
            CreateRelationshipFrom(drawing.PhysicalPart);
        }
    }
}
