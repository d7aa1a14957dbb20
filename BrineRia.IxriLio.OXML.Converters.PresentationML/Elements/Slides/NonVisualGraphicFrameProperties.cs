/*
 * Writes the non-visual properties wrapper of a graphic frame. Its three child parts are created
 * with the object and written in a fixed order: drawing properties, graphic-frame drawing
 * properties, then the general non-visual properties.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class NonVisualGraphicFrameProperties : Element
    {
        /// <summary>
        /// Each part is created up front so Generate can write all three without null checks.
        /// Assigning null through a setter makes Generate throw.
        /// </summary>
        private NonVisualDrawingProperties _NVDrawingProp = new NonVisualDrawingProperties();
        private NonVisualGraphicFrameDrawingProperties _NVGFDrawingProp = new NonVisualGraphicFrameDrawingProperties();
        private NonVisualProperties _NVProp = new NonVisualProperties();

        public NonVisualGraphicFrameProperties()
            : base("p:nvGraphicFramePr")
        {

        }

        public NonVisualDrawingProperties NVDrawingProp
        {
            get { return _NVDrawingProp; }
            set { _NVDrawingProp = value; }
        }

        public NonVisualProperties NVProp
        {
            get { return _NVProp; }
            set { _NVProp = value; }
        }

        public NonVisualGraphicFrameDrawingProperties NVGFDrawingProp
        {
            get { return _NVGFDrawingProp; }
            set { _NVGFDrawingProp = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode _node = base.Generate(parent);

            // The call order sets the child order in the output.
            _NVDrawingProp.Generate( _node );
            _NVGFDrawingProp.Generate( _node );
            _NVProp.Generate(_node);

            return _node;
        }
    }
}
