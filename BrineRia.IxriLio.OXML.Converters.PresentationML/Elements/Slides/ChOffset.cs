/*
 * Writes an a:chOff element with x and y attributes. The offsets are held in twips and converted
 * to EMU strings at generation time. Both default to 0, so an instance built with the default
 * constructor writes x and y for zero offsets.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    /// <summary>
    /// Represents the &lt;a:chOff&gt; element of the OOXML markup.
    /// </summary>
    public class ChOffset : Element
    {
        #region member variables
        /// <summary>
        /// Nullable in type, but both constructors assign a value, so the getters and Generate
        /// never meet null.
        /// </summary>
        private long? _XOffset = null;
        private long? _YOffset = null;
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets the offset in the X-direction.
        /// Maps to the 'X' attribute of the OOXML markup.
        /// </summary>
        public long XOffset
        {
            get { return this._XOffset.Value; }
            set { this._XOffset = value; }
        }
        /// <summary>
        /// Gets or sets the offset in the y-direction.
        /// Maps to the 'Y' attribute of the OOXML markup.
        /// </summary>
        public long YOffset
        {
            get { return this._YOffset.Value; }
            set { this._YOffset = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Constructs a <see cref="ChOffset"/> class
        /// that represents the &lt;a:chOff&gt; element of the OOXML markup.
        /// </summary>
        public ChOffset()
            : base("a:chOff")
        {
            // Zero defaults mean the offset attributes are written even when the caller sets
            // nothing.
            this._XOffset = 0;
            this._YOffset = 0;
        }

        /// <summary>
        /// Constructs a <see cref="ChOffset"/> and allows the consumer to set the
        /// X- and Y-offsets in the optional parameters.
        /// </summary>
        /// <param name="x">X-offset</param>
        /// <param name="y">Y-offset</param>
        public ChOffset(long x, long y)
            : this()
        {
            // this() has already set both values to 0, and these lines replace them.
            this._XOffset = x;
            this._YOffset = y;
        }

        /// <summary>
        /// Generates the OOXML element
        /// </summary>
        /// <param name="parent">the parent <see cref="XmlNode"/> to which this element will be appended</param>
        /// <returns>the <see cref="XmlNode"/> of the element that was generated</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            // This test holds for every instance, because both fields are always set, so x and y
            // are always written together.
            if (this._XOffset != null || this._YOffset != null)
            {
                // The stored twips are converted to the EMU text that the attributes carry.
                XmlUtility.AddAttributeToNode(node, "x", UnitConverterUtilityString.TwipsToEMU(this._XOffset.Value));
                XmlUtility.AddAttributeToNode(node, "y", UnitConverterUtilityString.TwipsToEMU(this._YOffset.Value));
            }
            return node;
        }
        #endregion
    }
}
