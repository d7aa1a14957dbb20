/*
 * Writes the p:nvSpPr element of a shape: drawing properties (id and name), shape drawing
 * properties, then the general non-visual properties.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class NonVisualShapeProperties : Element
    {
        /// <summary>
        /// All three children are made with the element and the getters hand out these instances,
        /// so set id and name on NVDrawingProperties before Generate.
        /// </summary>
        private NonVisualDrawingProperties _NVDrawingProperties = new NonVisualDrawingProperties();
        /// <summary>
        /// Nothing exposes the shape drawing properties, so they are always written in their
        /// default state.
        /// </summary>
        private NonVisualShapeDrawingProperties _NVShapeDrawingProperties = new NonVisualShapeDrawingProperties();
        private NonVisualProperties _NVProperties = new NonVisualProperties();

        public NonVisualShapeProperties() : base("p:nvSpPr") { }

        public NonVisualDrawingProperties NVDrawingProperties
        {
            get { return _NVDrawingProperties; }
        }

        public NonVisualProperties NVProperties
        {
            get { return _NVProperties; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            // Children go out in field order: drawing, shape drawing, then general properties; the
            // XML follows this call order.
            XmlNode thisNode = base.Generate(parent);
            _NVDrawingProperties.Generate(thisNode);
            _NVShapeDrawingProperties.Generate(thisNode);
            _NVProperties.Generate(thisNode);
            return thisNode;
        }
    }
}
