/*
 * Writes a p:nvPr element. A p:ph child is added only when a placeholder has been assigned.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class NonVisualProperties : Element
    {
        private PlaceholderShape _PlaceholderShape = null;

        public PlaceholderShape PlaceholderShape
        {
            get { return _PlaceholderShape; }
            set { _PlaceholderShape = value; }
        }

        public NonVisualProperties()
            : base("p:nvPr")
        {
        }

        public override XmlNode Generate(XmlNode parent)
        {
            // With no placeholder the element stays empty, but it is still written and returned.
            XmlNode m_tagNode = base.Generate(parent);

            if (_PlaceholderShape != null)
            {
                _PlaceholderShape.Generate(m_tagNode);
            }

            return m_tagNode;
        }
    }
}
