/*
 * Writes the p:nvPicPr element of a picture: drawing properties (id and name), picture drawing
 * properties, then the general non-visual properties.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing
{
    /// <summary>
    /// All three children are created with the element, so the getters never return null and
    /// callers change these instances in place rather than replacing them.
    /// </summary>
    public class NonVisualPicProperties : Element
    {
        private NonVisualDrawingProperties _NVDrawingProperties = new NonVisualDrawingProperties();
        private NonVisualPicDrawingProperties _NVPicDrawingProperties = new NonVisualPicDrawingProperties();
        /// <summary>
        /// No property exposes this one, so it is always written as its constructor left it.
        /// </summary>
        private NonVisualProperties _NVProperties = new NonVisualProperties();

        public NonVisualPicProperties() : base("p:nvPicPr") { }

        public NonVisualDrawingProperties NVDrawingProperties
        {
            get { return _NVDrawingProperties; }
        }

        public NonVisualPicDrawingProperties NVPicDrawingProperties
        {
            get { return _NVPicDrawingProperties; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            // The children are appended in field order: drawing, picture drawing, then general
            // properties; moving a call reorders the XML.
            XmlNode thisNode = base.Generate(parent);
            _NVDrawingProperties.Generate(thisNode);
            _NVPicDrawingProperties.Generate(thisNode);
            _NVProperties.Generate(thisNode);
            return thisNode;
        }
    }
}
