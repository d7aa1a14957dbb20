using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Reference from a section to a header or footer part: the page kind it serves and the id of
    /// the document's relationship to that part (the part's RelationId).
    /// </summary>
    public abstract class HeaderFooterReference : Element
    {
        private HeaderFooterReferenceType _type;
        private string _relationId;

        protected HeaderFooterReference(string tagName, HeaderFooterReferenceType type, string relationId)
            : base(tagName)
        {
            _type = type;
            _relationId = relationId;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "w:type", _type.ToString().ToLower(CultureInfo.InvariantCulture));
            XmlUtility.AddAttributeToNode(node, "r:id", _relationId);
            return node;
        }
    }
}
