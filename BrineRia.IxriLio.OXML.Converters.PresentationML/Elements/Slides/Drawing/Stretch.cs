/*
 * Writes an a:stretch element, with a fill rectangle child when one is given.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing
{
    public class Stretch : Element
    {
        public Stretch() :
            base("a:stretch")
        {
        }

        public Stretch(FillRectangle f) :
            this()
        {
            _FillRectangle = f;
        }

        private FillRectangle _FillRectangle;

        public FillRectangle FillRectangle
        {
            get { return _FillRectangle; }
            set { _FillRectangle = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode tagNode = base.Generate(parent);
            // Without a fill rectangle the a:stretch element is written empty.
            if (_FillRectangle != null)
                _FillRectangle.Generate(tagNode);

            return tagNode;
        }
    }
}
