using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Text colour, the w:color element, with the colour in w:val. Like ColorAttrib the value is
    /// an OLE colour (red in the low byte), written as RRGGBB. Nothing is written, and null is
    /// returned, while no value is set.
    /// </summary>
    public class Color : ColorAttrib
    {
        public Color()
        {
        }

        public Color(int oleColor)
            : base(oleColor)
        {
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            if (Hex != null)
            {
                node = XmlUtility.AddChildToNode(parent, TagName);
                XmlUtility.AddAttributeToNode(node, "w:val", Hex);
            }
            return node;
        }
    }
}
