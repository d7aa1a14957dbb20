/*
 * Element for the a:gdLst tag. It adds nothing beyond the tag name it passes to the Element base
 * class.
 */
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class ShapeGuides : Element
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ShapeGuides()
            : base("a:gdLst")
        {
        }
    }
}
