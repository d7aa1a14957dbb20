using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// Defines the simple position of a drawing from the top-left corner of the document.
    /// </summary>
    public class SimplePosition : Element
    {
        /// <summary>
        /// Both coordinates stay null until set, so the X and Y getters throw
        /// InvalidOperationException before a value is given.
        /// </summary>
        private long? x;
        private long? y;
        
        public SimplePosition()
            : base("wp:simplePos")
        {

        }

        public SimplePosition(long newX, long newY)
            : this()
        {
            x = newX;
            y = newY;
        }

        /// <summary>
        /// Gets or Sets the horizontal position of simple position.
        /// </summary>
        public long X
        {
            get {  return x.Value; }
            set { x = value; }
        }
        /// <summary>
        /// Gets or Sets the vertical position of simple position.
        /// </summary>
        public long Y
        {
            get { return y.Value; }

            set { y = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode simplePosNode = base.Generate(parent);

            // Each attribute is written only when its coordinate is set, after passing through
            // TwipsToEMU; an unset coordinate is left off the element.
            if (x.HasValue)
            {
                XmlUtility.AddAttributeToNode(simplePosNode, "x", UnitConverterUtilityString.TwipsToEMU(x.Value));
            }
            if (y.HasValue)
            {
                XmlUtility.AddAttributeToNode(simplePosNode, "y", UnitConverterUtilityString.TwipsToEMU(y.Value));
            }

            return simplePosNode;
        }
    }
}
