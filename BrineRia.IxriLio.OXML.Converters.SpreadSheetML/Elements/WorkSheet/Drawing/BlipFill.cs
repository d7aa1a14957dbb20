using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// The xdr:blipFill element: the picture part (by its relation id in the drawing), stretched
    /// over the shape.
    /// </summary>
    public class BlipFill : Element
    {
        private string _RelationId;

        public BlipFill(string relationId)
            : base("xdr:blipFill")
        {
            _RelationId = relationId;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlNode blip = XmlUtility.AddChildToNode(node, "a:blip");
            XmlUtility.AddAttributeToNode(blip, "r:embed", _RelationId);
            XmlNode stretch = XmlUtility.AddChildToNode(node, "a:stretch");
            XmlUtility.AddChildToNode(stretch, "a:fillRect");
            return node;
        }
    }
}
