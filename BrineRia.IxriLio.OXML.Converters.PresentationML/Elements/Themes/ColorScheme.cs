/*
 * Builds the a:clrScheme element from twelve theme colour slots. Each slot is preset to a
 * ThemeColorBase holding either a system colour name or a six-digit hex RGB string, and callers
 * may replace any slot through its property. Generate writes the name attribute, defaulting to
 * "Office", then the slots in a fixed order: dk1, lt1, dk2, lt2, accent1 to accent6, hlink,
 * folHlink. That order differs from the field order.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    /// <summary>
    /// Represents the &lt;a:clrScheme&gt; element of the OOXML markup.
    /// Contains the color references for the theme.
    /// </summary>
    public class ColorScheme : Element
    {
        #region member variables
        private string _Name = "Office";
        /// <summary>
        /// dk1 and lt1 use system colour names; the other ten slots use hex strings. The
        /// ThemeColorReference passed here fixes each slot's tag name.
        /// </summary>
        private ThemeColorBase _dk1 = new ThemeColorBase(ThemeColorReference.dk1, ColorType.SystemColor, "windowText");
        private ThemeColorBase _dk2 = new ThemeColorBase(ThemeColorReference.dk2, ColorType.SRGBColor, "1F497D");
        private ThemeColorBase _lt1 = new ThemeColorBase(ThemeColorReference.lt1, ColorType.SystemColor, "window");
        private ThemeColorBase _lt2 = new ThemeColorBase(ThemeColorReference.lt2, ColorType.SRGBColor, "EEECE1");
        private ThemeColorBase _hlink = new ThemeColorBase(ThemeColorReference.hlink, ColorType.SRGBColor, "0000FF");
        private ThemeColorBase _folHlink = new ThemeColorBase(ThemeColorReference.folHlink, ColorType.SRGBColor, "800080");
        private ThemeColorBase _accent1 = new ThemeColorBase(ThemeColorReference.accent1, ColorType.SRGBColor, "4F81BD");
        private ThemeColorBase _accent2 = new ThemeColorBase(ThemeColorReference.accent2, ColorType.SRGBColor, "C0504D");
        private ThemeColorBase _accent3 = new ThemeColorBase(ThemeColorReference.accent3, ColorType.SRGBColor, "9BBB59");
        private ThemeColorBase _accent4 = new ThemeColorBase(ThemeColorReference.accent4, ColorType.SRGBColor, "8064A2");
        private ThemeColorBase _accent5 = new ThemeColorBase(ThemeColorReference.accent5, ColorType.SRGBColor, "4BACC6");
        private ThemeColorBase _accent6 = new ThemeColorBase(ThemeColorReference.accent6, ColorType.SRGBColor, "F79646");
        #endregion

        #region properties
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
        /// <summary>
        /// The tag written for a slot comes from the ThemeColorReference its object was built with,
        /// not from the property it is assigned to: assigning an object built for accent2 to
        /// accent1 writes a:accent2 in accent1's position.
        /// </summary>
        public ThemeColorBase dk1
        {
            get { return this._dk1; }
            set { this._dk1 = value; }
        }
        public ThemeColorBase dk2
        {
            get { return this._dk2; }
            set { this._dk2 = value; }
        }
        public ThemeColorBase lt1
        {
            get { return this._lt1; }
            set { this._lt1 = value; }
        }
        public ThemeColorBase lt2
        {
            get { return this._lt2; }
            set { this._lt2 = value; }
        }
        public ThemeColorBase hlink
        {
            get { return this._hlink; }
            set { this._hlink = value; }
        }
        public ThemeColorBase folHlink
        {
            get { return this._folHlink; }
            set { this._folHlink = value; }
        }
        public ThemeColorBase accent1
        {
            get { return this._accent1; }
            set { this._accent1 = value; }
        }
        public ThemeColorBase accent2
        {
            get { return this._accent2; }
            set { this._accent2 = value; }
        }
        public ThemeColorBase accent3
        {
            get { return this._accent3; }
            set { this._accent3 = value; }
        }
        public ThemeColorBase accent4
        {
            get { return this._accent4; }
            set { this._accent4 = value; }
        }
        public ThemeColorBase accent5
        {
            get { return this._accent5; }
            set { this._accent5 = value; }
        }
        public ThemeColorBase accent6
        {
            get { return this._accent6; }
            set { this._accent6 = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Constructs a <see cref="ColorScheme"/> class
        /// that represents the &lt;a:clrScheme&gt; element of the OOXML markup.
        /// </summary>
        public ColorScheme() : base("a:clrScheme")
        {
        }
        /// <summary>
        /// Generates the OOXML element and all of its children.
        /// </summary>
        /// <param name="parent">the <see cref="XmlNode"/> to which this element will be appended</param>
        /// <returns>the <see cref="XmlNode"/> representing the root of the OOXML element that was generated</returns>
        override public XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            // The name attribute comes before the colour children.
            XmlUtility.AddAttributeToNode(node, "name", this._Name);
            // Every slot must hold an object when Generate runs. A slot built with the empty
            // ThemeColorBase constructor, or one whose Color is null, is silently left out,
            // because its Generate writes nothing.
            this._dk1.Generate(node);
            this._lt1.Generate(node);
            this._dk2.Generate(node);
            this._lt2.Generate(node);
            this._accent1.Generate(node);
            this._accent2.Generate(node);
            this._accent3.Generate(node);
            this._accent4.Generate(node);
            this._accent5.Generate(node);
            this._accent6.Generate(node);
            // The hyperlink colours come last, after all six accents.
            this._hlink.Generate(node);
            this._folHlink.Generate(node);
            return node;
        }
        #endregion
    }
}
