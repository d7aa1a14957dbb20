using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// The drawing element of a worksheet, pointing at its drawing part by relation id.
    /// </summary>
    public class Drawing : Element
    {
        private string _RelationId;

        public Drawing(string relationId)
            : base("drawing")
        {
            _RelationId = relationId;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "r:id", _RelationId);
            return node;
        }
    }
}
