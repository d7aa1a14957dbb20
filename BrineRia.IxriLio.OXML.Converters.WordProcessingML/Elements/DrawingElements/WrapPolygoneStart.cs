using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class WrapPolygoneStart :Element
    {
        public WrapPolygoneStart(): base("wp:start"){}

        /// <summary>
        /// Initializes a new instance of the <see cref="WrapPolygoneStart"/> class.
        /// </summary>
        /// <param name="newX">The X.</param>
        /// <param name="newY">The Y.</param>
        public WrapPolygoneStart(long newX, long newY): this()
        {
            x = newX;
            y = newY;
        }

        /// <summary>
        /// When valuesInTwips is true, X and Y are written as given; otherwise they go through
        /// TwipsToEMU. The parameterless and two-argument constructors leave it false.
        /// </summary>
        public WrapPolygoneStart(long newX, long newY, bool valuesInTwips)
            : this(newX, newY)
        {
            this.valuesInTwips = valuesInTwips;
        }

        private bool valuesInTwips;
        /// <summary>
        /// X and Y stay null until set, and their getters throw InvalidOperationException before
        /// that.
        /// </summary>
        private long? x = null;
        /// <summary>
        /// Gets or sets the X.
        /// </summary>
        /// <value>The X.</value>
        public long X
        {
            get
            {
                return x.Value;
            }
            set
            {
                x = value;
            }
        }

         private long? y = null;
        /// <summary>
        /// Gets or sets the Y.
        /// </summary>
        /// <value>The Y.</value>
        public long Y
        {
            get
            {
                return y.Value;
            }
            set
            {
                y = value;
            }
        }

        /// <summary>
        /// Generate a wrap polygon start node.
        /// </summary>
        /// <param name="parent">The wrap polygon parent.</param>
        /// <returns>result xml node list</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // Both coordinates are needed; if either is missing, nothing is appended and null is
            // returned.
            if (x==null || y==null)
            {
                return null;
            }

            XmlNode result = base.Generate(parent);
            XmlUtility.AddAttributeToNode(result, "x", this.valuesInTwips ? this.x.ToString() : UnitConverterUtilityString.TwipsToEMU(x.Value));
            XmlUtility.AddAttributeToNode(result, "y", this.valuesInTwips ? this.y.ToString() : UnitConverterUtilityString.TwipsToEMU(y.Value));

            return result;
        }
    }
}
