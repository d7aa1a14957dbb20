/*
 * Builds the pic:pic element from up to three optional parts: non-visual properties, picture fill
 * and shape properties. The node is created only when at least one part is set, and the parts that
 * are present are generated into it in a fixed order.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class PictureDrawing : Element
    {
        private PictureFill _PictureFill;
        private NonVisualPicProperties _NonVisualPicProperties;
        private ShapeProperties _ShapeProperties;

        public PictureDrawing()
            : base("pic:pic")
        { }

        public PictureFill PictureFill
        {
            get { return _PictureFill; }
            set { _PictureFill = value; }
        }

        public NonVisualPicProperties NonVisualPicProperties
        {
            get { return _NonVisualPicProperties; }
            set { _NonVisualPicProperties = value; }
        }

        public ShapeProperties ShapeProperties
        {
            get { return _ShapeProperties; }
            set { _ShapeProperties = value; }
        }

        /// <summary>
        /// Child order is always non-visual properties, then fill, then shape properties, whatever
        /// order the properties were set in. Missing parts are skipped without leaving an empty
        /// element, and null is returned if all three are null.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode pictureDrawingNode = null;
            if (_PictureFill != null || _NonVisualPicProperties != null || _ShapeProperties != null)
            {
                pictureDrawingNode = base.Generate(parent);
                if (_NonVisualPicProperties != null) { _NonVisualPicProperties.Generate(pictureDrawingNode); }
                if (_PictureFill != null) { _PictureFill.Generate(pictureDrawingNode); }
                if (_ShapeProperties != null) { _ShapeProperties.Generate(pictureDrawingNode); }
            }
            return pictureDrawingNode;
        }
    }
}
