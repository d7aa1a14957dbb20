/*
 * Writes an a:xfrm holding an offset and then the shape's extents.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// The a:xfrm element: offset and size of a shape.
    /// </summary>
    public class TwoDTransform : Element
    {
        /// <summary>
        /// Created here, with no setter or constructor argument, so it always holds whatever a new
        /// Offset holds.
        /// </summary>
        private Offset _Offset = new Offset();
        private Extents _ShapeExtents;

        public TwoDTransform(Extents shapeExtents)
            : base("a:xfrm")
        {
            _ShapeExtents = shapeExtents;
        }

        public Extents ShapeExtents
        {
            get { return _ShapeExtents; }
            set { _ShapeExtents = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            if (_Offset != null) { _Offset.Generate(node); }
            // A null ShapeExtents leaves the transform with only its offset.
            if (_ShapeExtents != null) { _ShapeExtents.Generate(node); }
            return node;
        }
    }
}
