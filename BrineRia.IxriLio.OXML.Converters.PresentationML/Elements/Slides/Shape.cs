/*
 * Writes a p:sp element from its non-visual properties, its shape properties and its text body, in
 * that order. Each part is omitted if it was set to null.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class Shape:Element,IShapeTreeContent
    {
        private NonVisualShapeProperties _NonVisualShapeProperties = new NonVisualShapeProperties();

        public NonVisualShapeProperties NonVisualShapeProperties
        {
            get { return _NonVisualShapeProperties; }
            set { _NonVisualShapeProperties = value; }
        }

        private ShapeProperties _ShapeProperties = new ShapeProperties();

        public ShapeProperties ShapeProperties
        {
            get { return _ShapeProperties; }
            set { _ShapeProperties = value; }
        }
        
        /// <summary>
        /// A shape starts with an empty body. Because TextBody adds a placeholder paragraph when it
        /// generates, a written body always has at least one paragraph.
        /// </summary>
        private TextBody _Body = new TextBody();

        public TextBody Body
        {
            get { return _Body; }
            set { _Body = value; }
        }

        public Shape()
            :base("p:sp")
        { }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode tagNode = base.Generate(parent);

            if (_NonVisualShapeProperties != null)
            {
                _NonVisualShapeProperties.Generate(tagNode);
            }

            if (_ShapeProperties != null)
            {
                _ShapeProperties.Generate(tagNode);
            }
           
            if (_Body != null)
            {
                _Body.Generate(tagNode);
            }

            return tagNode;
        }
    }
}
