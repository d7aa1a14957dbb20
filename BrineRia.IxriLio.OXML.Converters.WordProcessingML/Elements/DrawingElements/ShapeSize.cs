/*
 * Holds a width and height pair as two SizeAttr objects and reports whether both are positive. It
 * is a plain holder and does not generate XML.
 */
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class ShapeSize
    {
        /// <summary>
        /// Both attributes are created with the object, so X and Y read through to them without
        /// null checks, unless XAttr or YAttr is later set to null.
        /// </summary>
        private SizeAttr xAttr = new SizeAttr(); // Integer
        public SizeAttr XAttr { get { return xAttr; } set { xAttr = value; } }

        private SizeAttr yAttr = new SizeAttr(); // Integer
        public SizeAttr YAttr { get { return yAttr; } set { yAttr = value; } }

        public int X
        { 
            get
            {
                return xAttr.Value;
            }
            set
            {
                xAttr.Value = value;
            }
        }
        public int Y
        {
            get
            {
                return yAttr.Value;
            }
            set
            {
                yAttr.Value = value;
            }
        }

        public ShapeSize()
        {
        }
        public ShapeSize(int x, int y)
        {
            xAttr.Value = x;
            yAttr.Value = y;
        }

        /// <summary>
        /// True only when both values exceed zero: (100, 50) passes, while (0, 50) and (100, -1) do
        /// not.
        /// </summary>
        public bool IsDefinedCorrectly
        {
            get
            {
                if ( xAttr.Value > 0 && yAttr.Value > 0 )
                    return true;

                return false;
            }
        }
    }
}
