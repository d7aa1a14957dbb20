/*
 * Writes a shape transform holding an offset and extents. A subclass reuses the same logic under
 * the presentation-namespace tag. Nothing is written when both parts are null.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class TwoDTransform : Element
    {
        private Offset _Offset;
        private Extents _ShapeExtents;


        public TwoDTransform()
            : base("a:xfrm")
        {

        }

        public TwoDTransform( Offset offset, Extents extents )
            : this()
        {
            _Offset = offset;
            _ShapeExtents = extents;
        }

        public Offset Offset
        {
            get { return _Offset; }
            set { _Offset = value; }
        }

        public Extents ShapeExtents
        {
            get { return _ShapeExtents; }
            set { _ShapeExtents = value; }
        }
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode _node = null;

            // When neither part is set, no node is added to the parent and null is returned, so
            // callers must accept a null result.
            if( _Offset != null || _ShapeExtents != null )
            {
                _node = base.Generate(parent);
                if (_Offset != null)
                    _Offset.Generate(_node);

                if (_ShapeExtents != null)
                    _ShapeExtents.Generate(_node);
            }

            return _node;
        }
    }

    public class PresentationTwoDTransform : TwoDTransform
    {
        public PresentationTwoDTransform()
            : base()
        {
            // Switches the element tag from a:xfrm to p:xfrm and leaves the offset and extents
            // handling unchanged.
            _tagName = "p:xfrm";
        }
        public PresentationTwoDTransform( Offset offset, Extents extents )
            : base( offset, extents )
        {
            _tagName = "p:xfrm";
        }
    }
}
