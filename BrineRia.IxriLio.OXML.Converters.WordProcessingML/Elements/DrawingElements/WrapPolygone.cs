/*
 * Builds the wp:wrapPolygon node from an optional start point followed by line-to points kept in a
 * collection, with each point writing its own child under the polygon node.
 */
using System.Collections.ObjectModel;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// The wrapping polygon, "wp:wrapPolygon": its start point, then the line-to points in the
    /// order added.
    /// </summary>
    public class WrapPolygone : Element
    {
        private WrapPolygoneStart _Start;
        /// <summary>
        /// Line-to points are kept in the order AddLineTo received them, and Generate writes them
        /// after the start point, so the order of calls sets the path.
        /// </summary>
        private Collection<WrapPolygoneLineTo> _LineTo = new Collection<WrapPolygoneLineTo>();

        public WrapPolygone()
            : base("wp:wrapPolygon")
        {
        }

        public WrapPolygoneStart Start
        {
            get { return _Start; }
            set { _Start = value; }
        }

        public void AddLineTo(WrapPolygoneLineTo lineTo)
        {
            _LineTo.Add(lineTo);
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            // A null Start is skipped, but the line-to points are still written.
            if (_Start != null) { _Start.Generate(node); }
            foreach (WrapPolygoneLineTo lineTo in _LineTo)
            {
                lineTo.Generate(node);
            }
            return node;
        }
    }
}
