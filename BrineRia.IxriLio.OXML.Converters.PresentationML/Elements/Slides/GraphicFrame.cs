/*
 * Writes a p:graphicFrame element in the shape tree: its non-visual properties, its p:xfrm
 * transform, then the a:graphic that holds the graphic data (a table). This is how a Table, which
 * is IGraphicData, is placed on a slide.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class GraphicFrame : Element, IShapeTreeContent
    {
        private NonVisualGraphicFrameProperties _NonVisualProperties = new NonVisualGraphicFrameProperties();
        private PresentationTwoDTransform _Transform = new PresentationTwoDTransform(new Offset(), new Extents());
        private Graphic _Graphic = new Graphic();

        public GraphicFrame() : base("p:graphicFrame") { }

        public GraphicFrame(IGraphicData data, PresentationTwoDTransform transform) : this()
        {
            _Graphic.Data = data;
            _Transform = transform;
        }

        public NonVisualGraphicFrameProperties NonVisualProperties
        {
            get { return _NonVisualProperties; }
        }

        public PresentationTwoDTransform Transform
        {
            get { return _Transform; }
            set { _Transform = value; }
        }

        public Graphic Graphic
        {
            get { return _Graphic; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            _NonVisualProperties.Generate(node);
            _Transform.Generate(node);
            _Graphic.Generate(node);
            return node;
        }
    }
}
