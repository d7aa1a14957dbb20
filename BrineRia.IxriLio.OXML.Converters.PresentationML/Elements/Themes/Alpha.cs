/*
 * Writes an a:alpha child of a color with the opacity given as its val text (100000 is opaque).
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class Alpha : Element
    {
        private string _Value;

        public Alpha(string value) : base("a:alpha")
        {
            _Value = value;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "val", _Value);
            return node;
        }
    }
}
