/*
 * Assembles an xdr:pic from three child elements set through its properties, each of which
 * generates itself under the pic node. Any child left null is skipped, so a partly filled picture
 * still writes, just without that piece.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// The xdr:pic element: non-visual properties, the picture fill and the shape properties, in
    /// the order the schema wants.
    /// </summary>
    public class PictureDrawing : Element
    {
        private NonVisualPicProperties _NonVisualPicProperties;
        private BlipFill _BlipFill;
        private ShapeProperties _ShapeProperties;

        public PictureDrawing()
            : base("xdr:pic")
        {
        }

        public NonVisualPicProperties NonVisualPicProperties
        {
            get { return _NonVisualPicProperties; }
            set { _NonVisualPicProperties = value; }
        }

        public BlipFill BlipFill
        {
            get { return _BlipFill; }
            set { _BlipFill = value; }
        }

        public ShapeProperties ShapeProperties
        {
            get { return _ShapeProperties; }
            set { _ShapeProperties = value; }
        }

        /// <summary>
        /// Each child is appended after the ones before it, so reordering these three calls changes
        /// the element order in the output; the pic node is returned even if all three are null.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            if (_NonVisualPicProperties != null) { _NonVisualPicProperties.Generate(node); }
            if (_BlipFill != null) { _BlipFill.Generate(node); }
            if (_ShapeProperties != null) { _ShapeProperties.Generate(node); }
            return node;
        }
    }
}
