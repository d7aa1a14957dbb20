/*
 * Writes a wp:lineTo point with x and y attributes. Values are passed through TwipsToEMU unless
 * the instance was built with valuesInTwips true, in which case the stored numbers are written
 * unchanged.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;


namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class WrapPolygoneLineTo:Element
    {
        /// <summary>
        /// Defaults to false, so the two-argument constructor always converts with TwipsToEMU.
        /// </summary>
        private bool valuesInTwips;
        private long? x;		

		public long X
		{
			get { return x.Value; }
			set { this.x = value; }
		}

        private long? y;

        public long Y
        {
            get { return y.Value; }
            set { this.y = value; }
        }

        public WrapPolygoneLineTo()
            :base("wp:lineTo")
        { }
        public WrapPolygoneLineTo(long newX, long newY) : this() { x = newX; y = newY; }
        public WrapPolygoneLineTo(long newX, long newY, bool valuesInTwips):this(newX, newY) {
            this.valuesInTwips = valuesInTwips;
        }

        public override XmlNode Generate(System.Xml.XmlNode parent)
        {
            // Both coordinates are required; if either is unset, nothing is created and null is
            // returned.
            if (!x.HasValue || !y.HasValue)
                return null;

            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "x", valuesInTwips ? x.Value.ToString() : UnitConverterUtilityString.TwipsToEMU(x.Value));
            XmlUtility.AddAttributeToNode(node, "y", valuesInTwips ? y.Value.ToString() : UnitConverterUtilityString.TwipsToEMU(y.Value));

            return node;
        }
    }
}
