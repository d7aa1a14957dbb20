using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// The xdr:cNvPr element: id and name of a drawing object. The id is taken when it is built.
    /// </summary>
    public class NonVisualDrawingProperties : Element
    {
        private int _Id;
        private string _Name;

        public NonVisualDrawingProperties(string name)
            : base("xdr:cNvPr")
        {
            _Id = PackageUtility.GenerateNonVisualDrawingPropertiesId();
            _Name = name;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "id", _Id.ToString());
            XmlUtility.AddAttributeToNode(node, "name", _Name ?? string.Empty);
            return node;
        }
    }
}
