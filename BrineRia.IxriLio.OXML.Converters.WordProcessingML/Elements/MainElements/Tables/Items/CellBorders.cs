/*
 * Gathers up to six optional cell border elements under one w:tcBorders node. The container is
 * created only when at least one border is set. The borders that are set are written in a fixed
 * sequence that differs from the property order: top, left, bottom, right, horizontal, vertical.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    public class CellBorders : Element
    {
        private CellTopBorder _top;
        private CellBottomBorder _bottom;
        private CellLeftBorder _left;
        private CellRightBorder _right;
        private VerticalBorder _vertical;
        private HorizontalBorder _horizontal;

        public CellBorders()
            : base("w:tcBorders")
        {
        }

        public CellTopBorder Top
        {
            get { return _top; }
            set { _top = value; }
        }
        public CellBottomBorder Bottom
        {
            get { return _bottom; }
            set { _bottom = value; }
        }
        public CellLeftBorder Left
        {
            get { return _left; }
            set { _left = value; }
        }
        public CellRightBorder Right
        {
            get { return _right; }
            set { _right = value; }
        }
        public VerticalBorder Vertical
        {
            get { return _vertical; }
            set { _vertical = value; }
        }
        public HorizontalBorder Horizontal
        {
            get { return _horizontal; }
            set { _horizontal = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode xnBorders = null;
            // With all six borders null, nothing is appended to parent and null is returned.
            if (_top != null || _bottom != null || _left != null || _right != null || _vertical != null || _horizontal != null)
            {
                xnBorders = base.Generate(parent);

                // Children are appended in this sequence no matter in which order the properties
                // were assigned; each border writes itself into xnBorders.
                if (_top != null) { _top.Generate(xnBorders); }
                if (_left != null) { _left.Generate(xnBorders); }
                if (_bottom != null) { _bottom.Generate(xnBorders); }
                if (_right != null) { _right.Generate(xnBorders); }
                if (_horizontal != null) { _horizontal.Generate(xnBorders); }
                if (_vertical != null) { _vertical.Generate(xnBorders); }
            }
            return xnBorders;
        }
    }
}
