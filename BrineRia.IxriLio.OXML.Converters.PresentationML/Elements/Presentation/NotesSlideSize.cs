/*
 * Writes the p:notesSz element of the presentation with the notes page width and height in EMU.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Presentation
{
    public class NotesSlideSize : Element
    {
        private double _Cx;
        private double _Cy;

        public NotesSlideSize(double cx, double cy) : base("p:notesSz")
        {
            _Cx = cx;
            _Cy = cy;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "cx", ((long)_Cx).ToString());
            XmlUtility.AddAttributeToNode(node, "cy", ((long)_Cy).ToString());
            return node;
        }
    }
}
