/*
 * Writes an a:off position, converting the stored x and y from twips to EMU text as attributes.
 */
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class Offset : Element
    {
        #region Private Fields

        long? _XOffset;
        long? _YOffset;
        #endregion
        #region Public Constructors

        /// <summary>
        /// Both coordinates start at 0, so an Offset built with no arguments still writes x and y.
        /// </summary>
        public Offset() : base("a:off") { _XOffset = 0; _YOffset = 0; }
        public Offset(long x, long y) : this() 
        { _XOffset = x; _YOffset = y; }
        #endregion

        #region Public Properties

        public long XOffset
        {
            get { return _XOffset.Value; }
            set { _XOffset = value; }
        }

        public long YOffset
        {
            get { return _YOffset.Value; }
            set { _YOffset = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// To tell the Offset Element to create the DOM of itself
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode thisNode = base.Generate(parent);

            // The constructors and setters only assign long values, so neither field can become
            // null; this test always passes and both attributes are written.
            if (_XOffset != null || _YOffset != null)
            {
                XmlUtility.AddAttributeToNode(thisNode, "x", UnitConverterUtilityString.TwipsToEMU(_XOffset.Value));
                XmlUtility.AddAttributeToNode(thisNode, "y", UnitConverterUtilityString.TwipsToEMU(_YOffset.Value));
            }

            return thisNode;
        }

        #endregion
    }
}
