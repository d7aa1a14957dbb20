using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// The picture data of a blip fill, a:blip, pointing at the image part through the
    /// relationship id in r:embed.
    /// </summary>
    public class Blip : Element
    {
        private string _Embed;

        public Blip()
            : base("a:blip")
        {
        }

        public Blip(string embed)
            : this()
        {
            _Embed = embed;
        }

        /// <summary>
        /// Relationship id of the image part, e.g. "rId5".
        /// </summary>
        public string Embed
        {
            get { return _Embed; }
            set { _Embed = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            if (!string.IsNullOrEmpty(_Embed))
            {
                XmlUtility.AddAttributeToNode(node, "r:embed", _Embed);
            }
            return node;
        }
    }
}
