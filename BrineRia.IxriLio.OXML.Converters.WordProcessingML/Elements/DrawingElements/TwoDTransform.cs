using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// The transform of a picture, "a:xfrm": the offset (a:off) and the size, written from Extent
    /// under the tag a:ext. Nothing is written, and null is returned, when both are unset.
    /// </summary>
    public class TwoDTransform : Element
    {
        private Offset _Offset;
        private Extent _Extent;

        public TwoDTransform()
            : base("a:xfrm")
        {
        }

        public TwoDTransform(Offset offset, Extent extent)
            : this()
        {
            _Offset = offset;
            _Extent = extent;
        }

        public Offset Offset
        {
            get { return _Offset; }
            set { _Offset = value; }
        }

        public Extent Extent
        {
            get { return _Extent; }
            set { _Extent = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            if (_Offset != null || _Extent != null)
            {
                node = base.Generate(parent);
                if (_Offset != null) { _Offset.Generate(node); }
                if (_Extent != null)
                {
                    _Extent.TagName = "a:ext";
                    _Extent.Generate(node);
                }
            }
            return node;
        }
    }
}
