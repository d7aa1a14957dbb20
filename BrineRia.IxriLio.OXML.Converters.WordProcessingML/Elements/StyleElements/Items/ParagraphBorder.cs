/*
 * Writes w:pBdr and asks each border side that was set to add itself inside it.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Paragraph borders, w:pBdr, holding the sides that are set in the schema order top, left,
    /// right.
    /// </summary>
    public class ParagraphBorder : Element
    {
        private BorderTop _Top;
        private BorderLeft _Left;
        private BorderRight _Right;

        public ParagraphBorder()
            : base("w:pBdr")
        {
        }

        public BorderTop Top
        {
            get { return _Top; }
            set { _Top = value; }
        }

        public BorderLeft Left
        {
            get { return _Left; }
            set { _Left = value; }
        }

        public BorderRight Right
        {
            get { return _Right; }
            set { _Right = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            // The w:pBdr element is made even when no side is set, so it can be empty.
            XmlNode node = base.Generate(parent);
            // A null side is skipped; the calls run in this order, so moving them changes the
            // order of the children.
            if (_Top != null) { _Top.Generate(node); }
            if (_Left != null) { _Left.Generate(node); }
            if (_Right != null) { _Right.Generate(node); }
            return node;
        }
    }
}
