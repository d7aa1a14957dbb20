/*
 * Builds a wp:wrapThrough element with an optional wrapText attribute and an optional wrap polygon
 * child.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class WrapThrough : Element
    {
        private WrapText? _WrapText;
        private WrapPolygone _WrapPolygone;

        public WrapThrough()
            : base("wp:wrapThrough")
        { }

        /// <summary>
        /// Throws InvalidOperationException when read before being set.
        /// </summary>
        public WrapText WrapText
        {
            get { return _WrapText.Value; }
            set { _WrapText = value; }
        }

        public WrapPolygone WrapPolygone
        {
            get { return _WrapPolygone; }
            set { _WrapPolygone = value; }
        }

        /// <summary>
        /// The wrap node is always created. The attribute uses the enum member name from the
        /// nullable's ToString, and the polygon is generated inside the node only when present.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode wrapNode = base.Generate(parent);
            if (_WrapText != null)
            {
                XmlUtility.AddAttributeToNode(wrapNode, "wrapText", _WrapText.ToString());
            }

            if (_WrapPolygone != null) { _WrapPolygone.Generate(wrapNode); }

            return wrapNode;
        }
    }
}
