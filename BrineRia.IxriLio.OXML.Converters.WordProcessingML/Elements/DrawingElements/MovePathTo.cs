#region Using Directives

using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// A move-to command within a shape path.
    /// </summary>
    public class MovePathTo : Element
    {
        /// <summary>
        /// Shape Path Point 
        /// </summary>
        private ShapePathPoint _ShapePathPoint;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:MovePathTo"/> class.
        /// </summary>
        public MovePathTo()
            : base("a:moveTo")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:MovePathTo"/> class.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        /// <param name="y">The y coordinate.</param>
        public MovePathTo(long x, long y): this()
        {
            // Coordinates are passed to ShapePathPoint unchanged; no unit conversion happens here.
            _ShapePathPoint = new ShapePathPoint(x, y);
        }

        /// <summary>
        /// Gets or sets the target point.
        /// </summary>
        public ShapePathPoint ShapePathPoint
        {
            get { return _ShapePathPoint; }
            set { _ShapePathPoint = value; }
        }

        #region Element Members

        /// <summary>
        /// Generates the XML node of this element under the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>
        /// XmlNode
        /// </returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // The element is always written. With no point set, as after the parameterless
            // constructor, it has no child.
            XmlNode node = base.Generate(parent);

            if (_ShapePathPoint != null)
            {
                _ShapePathPoint.Generate(node);
            }

            return node;
        }

        #endregion //Element Members
    }
}
