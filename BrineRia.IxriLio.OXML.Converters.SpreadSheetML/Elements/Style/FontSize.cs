using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// The sz element of a font. Two instances compare equal by their size value.
    /// </summary>
    public class FontSize: Element, IEquatable<FontSize>
    {
        #region Fields (3) 

        private double? _Value;
        #endregion Fields 

        #region Constructors (2) 

        /// <summary>
        /// Initializes a new instance of the <see cref="FontSize" /> class.
        /// </summary>
        public FontSize()
            : base("sz")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontSize" /> class.
        /// </summary>
        /// <param name="val">The val.</param>
        public FontSize(double val)
            : this()
        {
            _Value = val;
        }

        #endregion Constructors 

        #region Properties (1) 

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        public double Value
        {
            // Throws InvalidOperationException when no size has been set, for example after the
            // parameterless constructor.
            get { return _Value.Value; }
            set { _Value = value; }
        }
        #endregion Properties 

        #region Methods (2) 

        // Public Methods (2) 

        /// <summary>
        /// Generates the XML node for FontSize element.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            // Without a size, no element is written and null is returned.
            if (_Value.HasValue)
            {
                node = base.Generate(parent);
                XmlUtility.AddAttributeToNode(node, "val", PackageUtility.EnsureInvariantCulture(Value));
            }
            return node;
        }

        /// <summary>
        /// Determines whether the specified <see cref="FontSize" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="FontSize" /> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="FontSize" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="T:System.NullReferenceException">
        /// The <paramref name="other" /> parameter is null.
        /// </exception>
        public bool Equals(FontSize other)
        {
            // Two unset sizes are equal, and a set size never equals an unset one. Two set sizes
            // compare by exact double value, so 11 and 11.0000001 differ. A null other throws.
            return (_Value.HasValue && other._Value.HasValue) ? _Value.Equals(other._Value) : !_Value.HasValue && !other._Value.HasValue;
        }

        #endregion Methods 
    }
}
