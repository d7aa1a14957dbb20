/*
 * Emits an a:pt point whose x and y are set through the constructor or the properties and
 * converted before being written.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class ShapePathPoint : Element
    {
        /// <summary>
        /// Null means unset, and Generate then omits that attribute.
        /// </summary>
        private long? _X = null;
        private long? _Y = null;

        public ShapePathPoint()
            : base("a:pt")
        { 
        }

        public ShapePathPoint(long newX, long newY)
            :this()
        {
            this._X = newX;
            this._Y = newY;
        }

        /// <summary>
        /// Reading X or Y before it is set throws InvalidOperationException, because the getter
        /// reads Nullable.Value.
        /// </summary>
        public long X
        { 
            get
            {
                return _X.Value;
            }
            set
            {
                _X = value;
            }
        }

        public long Y
        {
            get
            {
                return _Y.Value;
            }
            set
            {
                _Y = value;
            }
        }

        /// <summary>
        /// The node is always created, even when neither coordinate is set. Each attribute holds
        /// the result of UnitConverterUtilityString.TwipsToEMU applied to the stored value, not the
        /// stored value itself.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);

            if (_X.HasValue)
                XmlUtility.AddAttributeToNode(node, "x", UnitConverterUtilityString.TwipsToEMU(_X.Value));

            if (_Y.HasValue)
                XmlUtility.AddAttributeToNode(node, "y", UnitConverterUtilityString.TwipsToEMU(_Y.Value));

            return node;
        } 
    }    
}
