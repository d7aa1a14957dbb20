namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkSheetParts
{
    using System;
    using System.IO.Packaging;
    using System.Xml;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

    /// <summary>
    /// A link from a cell of the current sheet to an outside address. It is no part of its own:
    /// the sheet writes its hyperlink element, which adds the external relationship to the sheet.
    /// </summary>
    public class SpreadSheetMLHyperlink : SpreadSheetMLWorkSheetPart
    {
        private string _Reference;
        private string _Target;

        public SpreadSheetMLHyperlink(string reference, string target)
        {
            _Reference = reference;
            _Target = target;
            _RelationType = Constants.Namespaces.HyperlinkRelationshipNamespace;
        }

        public XmlNode Generate(XmlNode parent)
        {
            SpreadSheetMLWorkSheet sheet = SpreadSheetMLWorkBook.Current.CurrentSheet;
            sheet.AssertPhysicalPart();
            sheet.PhysicalPart.CreateRelationship(new Uri(_Target, UriKind.Absolute), TargetMode.External, _RelationType, _RelationId);
            XmlNode link = XmlUtility.AddChildToNode(parent, "hyperlink");
            XmlUtility.AddAttributeToNode(link, "ref", _Reference);
            XmlUtility.AddAttributeToNode(link, "r:id", _RelationId);
            return link;
        }
    }
}
