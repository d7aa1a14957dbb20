/*
 * Writes an a:ln outline element. Its attributes come first: the width is converted from twips to
 * EMU and the compound line type is written as its enum name. Then comes at most one fill child,
 * either a no-fill element or the solid fill, and after it the preset dash. Fields that were never
 * assigned produce no attribute or child.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    /// <summary>
    /// Represents an OOXML element where the outline of a [shape] (or table or cell) is specified.
    /// Maps to the &lt;a:ln&gt; element in the OOXML markup.
    /// </summary>
    public class Outline : Element
    {
        #region member variables for element
        private bool _NoFill = false;
        private SolidFill _SolidFill = null;
        /// <summary>
        /// Nullable so that "never set" differs from an explicit 0: the getter reports 0 in both
        /// cases, but Generate writes w only once a value was assigned.
        /// </summary>
        private int? _Width = null;
        private PresetDash _PresetDash = null;
        /// <summary>
        /// Written as the enum member's name in the cmpd attribute when assigned.
        /// </summary>
        private CompoundLineType? _CompoundLineType = null;
        #endregion

        #region properties for the element
        /// <summary>
        /// Gets or sets the state of the outline to have no fill
        /// </summary>
        public bool NoFill
        {
            get { return this._NoFill; }
            set { this._NoFill = value; }
        }
        /// <summary>
        /// Gets or sets the <see cref="SolidFill"/> element 
        /// that represents the color of the outline
        /// </summary>
        public SolidFill SolidFill
        {
            get { return this._SolidFill; }
            set { this._SolidFill = value; }
        }
        /// <summary>
        /// Gets or sets the width of the line.
        /// Gets 0 if not set.
        /// </summary>
       public int Width
        {
            get { return this._Width.HasValue ? this._Width.Value : 0; }
            set { this._Width = value; }
        }
        /// <summary>
        /// Represents an OOXML element where the pattern used to 
        /// create the outline of the presentational element is specified.
        /// Maps to the &lt;a:prstDash&gt; element of the OOXML markup.
        /// </summary>
        public PresetDash PresetDash
        {
            get { return this._PresetDash; }
            set { this._PresetDash = value; }
        }
        public CompoundLineType? CompoundLineType
        {
            get { return this._CompoundLineType; }
            set { this._CompoundLineType = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Constructs the <see cref="Outline"/> class which represents an OOXML line element.
        /// </summary>
        public Outline() : base("a:ln")
        {
        }
        /// <summary>
        /// Generates the OOXML element.
        /// </summary>
        /// <param name="parent">
        /// the <see cref="XmlNode"/> to which this element will be appended
        /// </param>
        /// <returns>the <see cref="XmlNode"/> of the generated element</returns>
        override public XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            if (this._Width != null)
            {
                // The stored width is in twips; TwipsToEMU supplies the EMU string that the w
                // attribute carries.
                XmlUtility.AddAttributeToNode(node, "w", UnitConverterUtilityString.TwipsToEMU(this._Width.Value));
            }
            if (this._CompoundLineType != null)
            {
                XmlUtility.AddAttributeToNode(node, "cmpd", this._CompoundLineType.ToString());
            }
            // NoFill takes precedence: when it is true, any assigned SolidFill is ignored, so the
            // outline never gets two fill children.
            if (this._NoFill)
            {
                new NoFill().Generate(node);
            } 
            else if (this._SolidFill != null)
            {
                this._SolidFill.Generate(node);
            }
            // The dash child is appended after the fill child, so the child order is fill, then
            // prstDash.
            if (this._PresetDash != null)
            {
                this._PresetDash.Generate(node);
            }
            return node;
        }
        #endregion
    }
}
