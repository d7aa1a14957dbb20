/*
 * Writes an a:rPr element for one text run. Every formatting field is nullable, and Generate
 * writes an attribute only for fields that were assigned, except lang, which is written every time
 * and defaults to "en-US". After the attributes come the fill child and then the latin font child.
 * The getters report defaults (size 11, spacing -100, no underline, noStrike, baseline 0) that are
 * never written. The CharSpacing setter converts twips to hundredths of a point and reads Italic,
 * so the order of assignment matters.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    /// <summary>
    /// Represents an OOXML element that specifies a set of text run properties 
    /// along with its contents. Maps to the &lt;a:rPr&gt; element of the OOXML markup.
    /// </summary>
    public class TextRunProperties : Element
    {
        #region member variables
        /// <summary>
        /// A null or empty value makes Generate write lang="en-US".
        /// </summary>
        private string _LanguageId = null;
        private TextUnderLineType? _UnderLine = null;
        private bool? _Bold = null;
        private bool? _Italic = null;
        /// <summary>
        /// Written to sz exactly as stored, with no unit conversion.
        /// </summary>
        private int? _FontSize = null;
        private IFill _Fill = null;
        private LatinFont _Font = null;
        private TextStrikeType? _Strike = null;
        private int? _CharSpacing = null;
        private int? _Baseline = null;
        #endregion

        #region properties
        public string LanguageId
        {
            get { return this._LanguageId; }
            set { this._LanguageId = value; }
        }
        public TextUnderLineType UnderLine
        {
            get { return this._UnderLine == null ? TextUnderLineType.none : this._UnderLine.Value; }
            set { this._UnderLine = value; }
        }
        public bool Bold
        {
            // Reports false both when unset and when explicitly false.
            get { return this._Bold != null && this._Bold.Value; }
            set { this._Bold = value; }
        }
        public bool Italic
        {
            get { return this._Italic != null && this._Italic.Value; }
            set { this._Italic= value; }
        }
        /// <summary>
        /// Sets/Gets the point-size of the text.
        /// </summary>
        public int FontSize
        {
            // The 11 is only a reported default; no sz attribute is written until a size is
            // assigned.
            get { return this._FontSize == null ? 11 : this._FontSize.Value; }
            set { this._FontSize = value; }
        }
        public IFill Fill
        {
            get { return this._Fill; }
            set { this._Fill = value; }
        }
        public LatinFont Font
        {
            get { return this._Font; }
            set { this._Font = value; }
        }
        public TextStrikeType Strike
        {
            get { return this._Strike == null ? TextStrikeType.noStrike : this._Strike.Value; }
            set { this._Strike = value; }
        }
        public int CharSpacing
        {
            // The -100 is reported only when spacing was never set; nothing is written in that
            // case.
            get { return this._CharSpacing == null ? -100 : this._CharSpacing.Value; }
            set
            {
                // Do not set the character spacing if the font is italicised 
                // and the value selected is smaller than -40. This is to avoid error 
                // in PowerPoint rendering of the file.
                if (this.Italic && value < -40)
                {
                    this._CharSpacing = 0;
                    return;
                }
                // Converts the input to points and scales by 100, truncating toward zero with the
                // int cast; for example, if TwipsToPoints returns -1.5, then -150 is stored.
                value = (int)(UnitConverterUtilityNumeric.TwipsToPoints(value) * 100);
                this._CharSpacing = value;
                // The range check applies to the converted value, which has already been stored;
                // anything beyond plus or minus 400000 is replaced by 0, so spc="0" is written.
                if ((value < -400000) || (value > 400000))
                {
                    this._CharSpacing = 0;
                }
                return;
            }
        }
        public int BaseLine
        {
            get { return this._Baseline == null ? 0 : this._Baseline.Value; }
            set { this._Baseline = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Constructs a <see cref="TextRunProperties"/> class
        /// that represents an OOXML element that specifies a set of text run properties 
        /// along with its contents. 
        /// </summary>
        public TextRunProperties() : base("a:rPr")
        {
        }
        /// <summary>
        /// Generates the OOXML element and all child elements.
        /// </summary>
        /// <param name="parent">the XML node to which this element is appended</param>
        /// <returns>the XML node containing the root of OOXML element that was generated</returns>
        override public XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            // lang is the only attribute written on every call.
            if (string.IsNullOrEmpty(this._LanguageId))
            {
                XmlUtility.AddAttributeToNode(node, "lang", "en-US");
            }
            else
            {
                XmlUtility.AddAttributeToNode(node, "lang", this._LanguageId);
            }
            if (this._FontSize != null)
            {
                XmlUtility.AddAttributeToNode(node, "sz", this._FontSize.Value.ToString());
            }
            // An explicit false writes nothing rather than b="0", the same as leaving Bold unset;
            // Italic below follows the same rule.
            if (this._Bold != null && this._Bold.Value)
            {
                XmlUtility.AddAttributeToNode(node, "b", "1");
            }
            if (this._Italic != null && this._Italic.Value)
            {
                XmlUtility.AddAttributeToNode(node, "i", "1");
            }
            if (this._UnderLine != null)
            {
                // The underline and strike enums are written as their member names.
                XmlUtility.AddAttributeToNode(node, "u", this._UnderLine.ToString());
            }
            if (this._Strike != null)
            {
                XmlUtility.AddAttributeToNode(node, "strike", this._Strike.ToString());
            }
            if (this._Baseline != null)
            {
                XmlUtility.AddAttributeToNode(node, "baseline", this._Baseline.ToString());
            }
            if (this._CharSpacing != null)
            {
                // Holds the already converted hundredths-of-a-point value, or 0 after clamping.
                XmlUtility.AddAttributeToNode(node, "spc", this._CharSpacing.ToString());
            }
            // The fill child is appended before the latin font child.
            if (this._Fill != null)
            {
                this._Fill.Generate(node);
            }
            if (this._Font != null)
            {
                this._Font.Generate(node);
            }
            return node;
        }
        #endregion
    }
}
