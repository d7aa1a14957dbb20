/*
 * Writes an a:prstDash element whose val attribute is the name of a PresetLineDashType member. The
 * attribute is written only once a dash type has been assigned, through either the property or the
 * second constructor. When the type is unset, the getter still reports solid, but the element goes
 * out without val.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    /// <summary>
    /// Represents an OOXML element where the pattern used to 
    /// create the outline of the presentational element is specified.
    /// Maps to the &lt;a:prstDash&gt; element of the OOXML markup.
    /// </summary>
    public class PresetDash : Element
    {
        #region member variables
        /// <summary>
        /// Nullable so that an unset pattern is left out of the markup rather than written as a
        /// default.
        /// </summary>
        private PresetLineDashType? _LineDash = null;
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets the <see cref="PresetLineDashType"/> that represents
        /// the pattern that should be used in the generated OOXML attribute.
        /// Mapped to the 'val' attribute of the &lt;a:prstDash&gt; element of the OOXML markup.
        /// </summary>
        public PresetLineDashType LineDash
        {
            // The solid default is only reported here; Generate does not write it.
            get { return this._LineDash == null ? PresetLineDashType.solid : this._LineDash.Value; }
            set { this._LineDash = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Constructs an instance of the <see cref="PresetDash"/> class
        /// that represents an OOXML element where the pattern used to 
        /// create the outline of the presentational element is specified.
        /// </summary>
        public PresetDash() : base("a:prstDash")
        {
        }
        /// <summary>
        /// Constructs an instance of the <see cref="PresetDash"/> class
        /// that represents an OOXML element where the pattern used to 
        /// create the outline of the presentational element is specified.
        /// This constructor allows the consumer to set the pattern via the optional parameter.
        /// </summary>
        /// <param name="dashType">the <see cref="PresetLineDashType"/> of the pattern</param>
        public PresetDash(PresetLineDashType dashType) : this()
        {
            // Assigning through the property makes the field non-null, so the val attribute will
            // be written.
            this.LineDash = dashType;
        }
        /// <summary>
        /// Generates the OOXML element and all children elements.
        /// </summary>
        /// <param name="parent">the XML node to which this element should be appended</param>
        /// <returns>the <see cref="XmlNode"/> representing the root of the OOXML element that was generated</returns>
        override public XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            // A PresetDash built with the default constructor and never assigned gives a bare
            // prstDash element.
            if (this._LineDash != null)
            {
                // ToString on the nullable enum yields the member name, so for example the solid
                // member is written as val="solid".
                XmlUtility.AddAttributeToNode(node, "val", this._LineDash.ToString());
            }
            return node;
        }
        #endregion
    }
}
