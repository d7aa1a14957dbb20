#region Using Directives

using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items
{
    /// <summary>
    /// The starting value of a numbering level.
    /// </summary>
    public class Start : Element
    {
        /// <summary>
        /// Defaults to 1, so a new instance numbers from 1.
        /// </summary>
        private int _Value = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Start"/> class.
        /// </summary>
        public Start()
            : base("w:start")
        {
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public int Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        #region Element Members

        /// <summary>
        /// Generates the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>XmlNode</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;

            // The element is always written, using the default when Value was never set.
            node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "w:val", _Value.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return node;
        }

        #endregion //Element Members
    }
}
