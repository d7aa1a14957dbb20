/*
 * Writes an a:spcPct spacing element whose val attribute is the stored integer; the attribute is
 * left off when no value was given.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    #region Spacing Percentage
    public class SpacingPercentage : Element, ISpacingValue
    {
        #region Members

        private int? _Value;

        #endregion

        #region Constructors

        public SpacingPercentage()
            : base("a:spcPct")
        {
        }

        public SpacingPercentage(double newValue)
            : this()
        {
            // The cast truncates toward zero: 150000.9 becomes 150000 and -0.5 becomes 0.
            _Value = (int)newValue;
        }

        #endregion

        #region Properties

        public int Value
        {
            // Throws InvalidOperationException if read before a value has been set.
            get { return _Value.Value; }
            set { _Value = value; }
        }

        #endregion

        #region Public Methods
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);

            if (_Value != null)
            {
                XmlUtility.AddAttributeToNode(node, "val", _Value.ToString());
            }

            return node;

        }

        #endregion
    }

    #endregion

}
