using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// The vertAlign element. It is written only once an alignment type has been set.
    /// </summary>
    public class VerticalAlignment : Element
    {
        #region Fields (1) 

        private VerticalAlignmentType? _VerticalAlignmentType;
        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="VerticalAlignment" /> class.
        /// </summary>
        public VerticalAlignment()
            : base("vertAlign")
        {
        }

        #endregion Constructors 

        #region Properties (1) 

        /// <summary>
        /// Gets or sets the vertical alignment type.
        /// </summary>
        /// <value>The vertical alignment type.</value>
        public VerticalAlignmentType verticalAlignmentType
        {
            // Throws InvalidOperationException when no type has been set.
            get { return _VerticalAlignmentType.Value; }
            set { _VerticalAlignmentType = value; }
        }
        #endregion Properties 

        #region Methods (1) 

        // Public Methods (1) 

        /// <summary>
        /// Generates the XML node for VerticalAlignment element.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode _vertAlign = null;
            if (_VerticalAlignmentType.HasValue)
            {
                _vertAlign = base.Generate(parent);
                // The value is the enum member name in lower case, so the enum names must match
                // the allowed attribute values apart from case.
                XmlUtility.AddAttributeToNode(_vertAlign, "val", verticalAlignmentType.ToString().ToLower());
            }
            return _vertAlign;
        }
        #endregion Methods 
    }
}
