/*
 * Produces an a:off element carrying x and y offsets.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class Offset : Element
    {
        private int? _XOffset;
        private int? _YOffset;

        /// <summary>
        /// Both offsets start at 0 and the setters accept only int, so the fields never become
        /// null. Generate therefore writes x and y every time, as "0" when they were never set.
        /// </summary>
        public Offset()
            : base("a:off")
        {
            this._XOffset = 0;
            this._YOffset = 0;
        }

        public int XOffset
        {
            get { return _XOffset.Value; }
            set { _XOffset = value; }
        }

        public int YOffset
        {
            get { return _YOffset.Value; }
            set { _YOffset = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode offNode = null;
            if (_XOffset != null || _YOffset != null)
            {
                offNode = base.Generate(parent);
                // The nullable's ToString gives the plain number, so an offset of 1270 is written
                // as "1270".
                XmlUtility.AddAttributeToNode(offNode, "x", _XOffset.ToString());
                XmlUtility.AddAttributeToNode(offNode, "y", _YOffset.ToString());
            }

            return offNode;
        }
    }
}
