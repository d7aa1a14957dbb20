using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// Non-visual properties of a picture, "pic:nvPicPr": the drawing properties (pic:cNvPr, id
    /// and name) followed by the picture drawing properties (pic:cNvPicPr). Both start as new
    /// instances.
    /// </summary>
    public class NonVisualPicProperties : Element
    {
        private NonVisualDrawingProperties _DrawingProperties = new NonVisualDrawingProperties();
        private NonVisualPicDrawingProperties _PicDrawingProperties = new NonVisualPicDrawingProperties();

        public NonVisualPicProperties()
            : base("pic:nvPicPr")
        {
        }

        public NonVisualDrawingProperties DrawingProperties
        {
            get { return _DrawingProperties; }
            set { _DrawingProperties = value; }
        }

        public NonVisualPicDrawingProperties PicDrawingProperties
        {
            get { return _PicDrawingProperties; }
            set { _PicDrawingProperties = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            if (_DrawingProperties != null) { _DrawingProperties.Generate(node); }
            if (_PicDrawingProperties != null) { _PicDrawingProperties.Generate(node); }
            return node;
        }
    }
}
