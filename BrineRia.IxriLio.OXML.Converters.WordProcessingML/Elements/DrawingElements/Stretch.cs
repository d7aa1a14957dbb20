using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// a:stretch with an empty a:fillRect: the picture is stretched over the whole shape.
    /// </summary>
    public class Stretch : Element
    {
        public Stretch()
            : base("a:stretch")
        {
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddChildToNode(node, "a:fillRect");
            return node;
        }
    }
}
