/*
 * Base spacing element with an empty tag that holds one optional spacing value and writes it as
 * its only child.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class SpacingBase : Element
    {
        private ISpacingValue _SpacingValue;

        #region Public Constructors

        public SpacingBase() : base("") { }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the value of the Spacing value element
        /// </summary>
        public ISpacingValue SpacingValue
        {
            get { return _SpacingValue; }
            set { _SpacingValue = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// To tell the Spacing element to generate the DOM of itself
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode thisNode = base.Generate(parent);

            // When no spacing value is set, the element is written with no children.
            if (_SpacingValue != null)
            {
                _SpacingValue.Generate(thisNode);
            }
            return thisNode;
        }
        #endregion
    }
}
