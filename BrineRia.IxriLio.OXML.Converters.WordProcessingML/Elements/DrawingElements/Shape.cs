using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// A VML shape, "v:shape", written inside a new w:pict under the parent run after its shape
    /// type definition. Generate returns the v:shape node, so a text box can be added to it.
    /// Fill, Stroke and Wrap are written only when set.
    /// </summary>
    public class Shape : Element
    {
        private string _Id;
        private ShapeStyle _Style = new ShapeStyle();
        /// <summary>
        /// Each shape gets its own definition unless one ShapeType is shared: a shared one is
        /// written once and later shapes only refer to its id.
        /// </summary>
        private ShapeType _Type = new ShapeType();
        private Fill _Fill;
        private LineStroke _Stroke;
        private Wrap _Wrap;

        public Shape()
            : base("v:shape")
        {
            _Id = PackageUtility.GenerateShapeId();
        }

        public string Id
        {
            get { return _Id; }
        }

        public ShapeStyle Style
        {
            get { return _Style; }
            set { _Style = value; }
        }

        public ShapeType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public Fill Fill
        {
            get { return _Fill; }
            set { _Fill = value; }
        }

        public LineStroke Stroke
        {
            get { return _Stroke; }
            set { _Stroke = value; }
        }

        public Wrap Wrap
        {
            get { return _Wrap; }
            set { _Wrap = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode pict = new Picture().Generate(parent);
            if (_Type != null) { _Type.Generate(pict); }

            XmlNode node = base.Generate(pict);
            XmlUtility.AddAttributeToNode(node, "id", _Id);
            if (_Type != null) { XmlUtility.AddAttributeToNode(node, "type", "#" + _Type.Id); }
            if (_Style != null) { XmlUtility.AddAttributeToNode(node, "style", _Style.Generate()); }

            if (_Fill != null) { _Fill.Generate(node); }
            if (_Stroke != null) { _Stroke.Generate(node); }
            if (_Wrap != null) { _Wrap.Generate(node); }
            return node;
        }
    }
}
