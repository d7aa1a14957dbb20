/*
 * Keeps a shape's width and height and writes them as the cx and cy attributes of an a:ext child
 * of the parent.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// The a:ext element: width and height of a shape in EMU.
    /// </summary>
    public class Extents : Element
    {
        private long _Width;
        private long _Height;

        public Extents(long width, long height)
            : base("a:ext")
        {
            _Width = width;
            _Height = height;
        }

        public long Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        public long Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        /// <summary>
        /// Unlike AnchorPointBase, which converts its twip offsets with TwipsToEMU, these values
        /// are written unchanged, so callers must pass them already in EMU.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "cx", _Width.ToString());
            XmlUtility.AddAttributeToNode(node, "cy", _Height.ToString());
            return node;
        }
    }
}
