/*
 * Emits one a:tab tab stop that has an alignment and an optional position; when it writes the
 * position, it passes the stored value through UnitConverterUtilityString.TwipsToEMU.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class Tab : Element
    {
        #region Members
        private TextTabAlignmentTypes _Alignment;
        private int? _Position;
        #endregion
        #region Properties

        #region Alignment
        public TextTabAlignmentTypes Alignment
        {
            get { return _Alignment; }
            set { _Alignment = value; }
        }
        #endregion
        #region Position
        public int Position
        {
            // Returns 0 when unset, yet Generate leaves the pos attribute out in that case.
            get { return _Position.HasValue ? _Position.Value : 0; }
            set { _Position = value; }
        }
        #endregion

        #endregion
        #region Constructors
        public Tab()
            : base("a:tab")
        {
        }

        public Tab(TextTabAlignmentTypes alignment, int position)
            : this()
        {
            _Alignment = alignment;
            _Position = position;
        }

        #endregion

        public override System.Xml.XmlNode Generate(System.Xml.XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            if (_Position != null)
            {
                XmlUtility.AddAttributeToNode(node, "pos", UnitConverterUtilityString.TwipsToEMU(_Position.Value));
            }
            
            // Alignment is always written; if it was never set, it holds the enum's zero member l,
            // which gives algn="l".
            XmlUtility.AddAttributeToNode(node, "algn", _Alignment.ToString());
            return node;
        }

    }
}
