/*
 * Holds up to six optional border elements and writes the ones that are set under a single
 * w:tblBorders node. Each border writes its own tag, so this class decides only which borders
 * appear and in what order.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Table borders, "w:tblBorders", written top, left, bottom, right, insideH, insideV (schema
    /// order). Nothing is written when no side is set.
    /// </summary>
    public class TableBorders : Element
    {
        private CellTopBorder _top;
        private CellLeftBorder _left;
        private CellBottomBorder _bottom;
        private CellRightBorder _right;
        private HorizontalBorder _horizontal;
        /// <summary>
        /// All six fields start null; a side stays out of the output until its property is set.
        /// </summary>
        private VerticalBorder _vertical;

        public TableBorders()
            : base("w:tblBorders")
        {
        }

        public CellTopBorder Top
        {
            get { return _top; }
            set { _top = value; }
        }
        public CellLeftBorder Left
        {
            get { return _left; }
            set { _left = value; }
        }
        public CellBottomBorder Bottom
        {
            get { return _bottom; }
            set { _bottom = value; }
        }
        public CellRightBorder Right
        {
            get { return _right; }
            set { _right = value; }
        }
        public HorizontalBorder Horizontal
        {
            get { return _horizontal; }
            set { _horizontal = value; }
        }
        public VerticalBorder Vertical
        {
            get { return _vertical; }
            set { _vertical = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            // With every side null, no node is created and Generate returns null, so callers must
            // check the result before using it.
            if (_top != null || _left != null || _bottom != null || _right != null || _horizontal != null || _vertical != null)
            {
                node = base.Generate(parent);
                // The order is fixed here and not by the order the properties were assigned:
                // setting Vertical before Top still writes the top border first.
                if (_top != null) { _top.Generate(node); }
                if (_left != null) { _left.Generate(node); }
                if (_bottom != null) { _bottom.Generate(node); }
                if (_right != null) { _right.Generate(node); }
                if (_horizontal != null) { _horizontal.Generate(node); }
                if (_vertical != null) { _vertical.Generate(node); }
            }
            return node;
        }
    }
}
