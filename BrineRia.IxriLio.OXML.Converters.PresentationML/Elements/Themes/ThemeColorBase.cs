/*
 * Writes one theme colour slot, such as a:accent1 or a:dk1, with its colour element inside. The
 * constructor maps the ThemeColorReference to the tag name and the ColorType to an SRGBColor or
 * SystemColor built from the value string. Generate writes the slot element and then asks the
 * colour to write itself under it. When the tag or the colour is missing, nothing is written and
 * null is returned.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    /// <summary>
    /// Represents an OOXML element that contains the set of references 
    /// for all of the colors for a theme. Maps to elements like 
    /// &lt;a:accent1&gt; and &lt;a:dk1&gt; of the OOXML markup.
    /// </summary>
    public class ThemeColorBase : Element
    {
        #region member variables
        /// <summary>
        /// Either kind of colour may be assigned later through the property; Generate needs it to
        /// be non-null.
        /// </summary>
        private Color _Color;
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets the <see cref="Color"/> (either <see cref="SRGBColor"/> or <see cref="SystemColor"/>)
        /// for this theme color reference.
        /// </summary>
        public Color Color
        {
            get { return this._Color; }
            set { this._Color = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// An empty constructor to allow for extending of this class
        /// </summary>
        public ThemeColorBase() : base("")
        {
        }
        /// <summary>
        /// Constructs a <see cref="ThemeColorBase"/> class that
        /// represents an OOXML element that contains the set of references 
        /// for all of the colors for a theme. Maps to elements like 
        /// &lt;a:accent1&gt; and &lt;a:dk1&gt; of the OOXML markup.
        /// </summary>
        /// <param name="elementType">the <see cref="ThemeColorReference"/> that represents the type of element to be created</param>
        /// <param name="colorType">the <see cref="ColorType"/> of element to be created</param>
        /// <param name="colorValue">the string value representing the color to add to the created element</param>
        public ThemeColorBase(ThemeColorReference elementType, ColorType colorType, string colorValue): base("")
        {
            // determine the element tag name
            switch (elementType)
            {
                // A ThemeColorReference value that is not listed here leaves the tag empty, so
                // Generate later writes nothing.
                case ThemeColorReference.accent1:
                    this._tagName = "a:accent1";
                    break;
                case ThemeColorReference.accent2:
                    this._tagName = "a:accent2";
                    break;
                case ThemeColorReference.accent3:
                    this._tagName = "a:accent3";
                    break;
                case ThemeColorReference.accent4:
                    this._tagName = "a:accent4";
                    break;
                case ThemeColorReference.accent5:
                    this._tagName = "a:accent5";
                    break;
                case ThemeColorReference.accent6:
                    this._tagName = "a:accent6";
                    break;
                case ThemeColorReference.dk1:
                    this._tagName = "a:dk1";
                    break;
                case ThemeColorReference.dk2:
                    this._tagName = "a:dk2";
                    break;
                case ThemeColorReference.lt1:
                    this._tagName = "a:lt1";
                    break;
                case ThemeColorReference.lt2:
                    this._tagName = "a:lt2";
                    break;
                case ThemeColorReference.hlink:
                    this._tagName = "a:hlink";
                    break;
                case ThemeColorReference.folHlink:
                    this._tagName = "a:folHlink";
                    break;
            }
            // determine the color type
            switch (colorType)
            {
                // The value is passed on unchanged: a hex string such as "4F81BD" for an RGB
                // colour, or a name such as "windowText" for a system colour. Any other ColorType
                // leaves the colour null.
                case ColorType.SRGBColor:
                    this._Color = new SRGBColor(colorValue);
                    break;
                case ColorType.SystemColor:
                    this._Color = new SystemColor(colorValue);
                    break;
            }
        }
        /// <summary>
        /// Generates the OOXML element for the tag and generates the color portion.
        /// </summary>
        /// <param name="parent">the XML node to append the generated cxml to</param>
        /// <returns>the <see cref="XmlNode"/> representing the root of the OOXML element that was generated</returns>
        override public XmlNode Generate(XmlNode parent)
        {
            // validate that the tag works with the color and that the color is set
            if (string.IsNullOrEmpty(this._tagName) || this._Color == null)
            {
                // This also covers objects made with the empty constructor until both a tag and a
                // colour are set.
                return null;
            }
            // generate the base node
            XmlNode node = base.Generate(parent);
            // generate and add the affiliated color node
            this._Color.Generate(node);
            // The colour element is the slot's only child.
            return node;
        }
        #endregion
    }
}
