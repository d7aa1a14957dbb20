/*
 * Writes the a:blip element of a picture fill; r:embed holds the relationship id of the image part
 * (PresentationMLImage.RelationId) on the slide.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing
{
    public class Blip : Element
    {
        private string _Embed;

        public Blip(string embed) : base("a:blip")
        {
            _Embed = embed;
        }

        public string Embed
        {
            get { return _Embed; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "r:embed", _Embed);
            return node;
        }
    }
}
