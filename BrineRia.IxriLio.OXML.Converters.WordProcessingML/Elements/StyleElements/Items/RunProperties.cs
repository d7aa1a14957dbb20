/*
 * Holds optional character formatting and writes each piece that is set as a child of a w:rPr
 * node, in a fixed sequence that begins with fonts and ends with language. Fonts and Rtl start as
 * new objects rather than null, so both are offered to the output on every call until a caller
 * sets them to null.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public class RunProperties : Element
    {
        /// <summary>
        /// Starts as a new RunFonts, so the fonts child is attempted on every Generate unless Fonts
        /// is set to null.
        /// </summary>
        RunFonts _Fonts = new RunFonts();
        Bold _Bold;
        Italic _Italic;
        Color _Color;
        Size _Size;
        HighLight _BackGround;
        TextStretch _textStretch;
        CellShading _shading;
        DoubleStrike _DoubleStrike;
        Language _Lang;
        /// <summary>
        /// Starts as an Rtl with no value; its Generate adds nothing until Value or the bool
        /// constructor supplies one, so a default run has no direction child.
        /// </summary>
        Rtl _Rtl = new Rtl();
        RunSpacing _RunSpacing;
        VerticalPosition _VerticalPosition;
        Strike _Strike;
        UnderLine _UnderLine;
        VerticalAlignment _VerticalAlignment;

        public RunProperties()
            : base("w:rPr")
        {
        }

        /// <summary>
        /// Every property other than Fonts and Rtl defaults to null, which means the matching child
        /// is omitted.
        /// </summary>
        public Bold Boldprop
        {
            get { return _Bold; }
            set { _Bold = value; }
        }

        public Italic Italicprop
        {
            get { return _Italic; }
            set { _Italic = value; }
        }

        public Color ForeColor
        {
            get { return _Color; }
            set { _Color = value; }
        }

        public Size Sizeprop
        {
            get { return _Size; }
            set { _Size = value; }
        }

        public HighLight BackGround
        {
            get { return _BackGround; }
            set { _BackGround = value; }
        }
        public TextStretch TextStretch
        {
            get { return _textStretch; }
            set { _textStretch = value; }
        }
        public CellShading Shading
        {
            get { return _shading; }
            set { _shading = value; }
        }
        public DoubleStrike DoubleStrike
        {
            get { return _DoubleStrike; }
            set { _DoubleStrike = value; }
        }
        public Language Lang
        {
            get { return _Lang; }
            set { _Lang = value; }
        }
        public RunSpacing RunSpacingprop
        {
            get { return _RunSpacing; }
            set { _RunSpacing = value; }
        }
        public VerticalPosition VerticalPosition
        {
            get { return _VerticalPosition; }
            set { _VerticalPosition = value; }
        }
        public Strike Strikeprop
        {
            get { return _Strike; }
            set { _Strike = value; }
        }
        /// <summary>
        /// An Rtl assigned here gets its tag renamed by Generate, and the new TagName stays on that
        /// object afterwards.
        /// </summary>
        public Rtl Rtl
        {
            get { return _Rtl; }
            set { _Rtl = value; }
        }
        public UnderLine UnderLineprop
        {
            get { return _UnderLine; }
            set { _UnderLine = value; }
        }
        public VerticalAlignment VerticalAlignmentprop
        {
            get { return _VerticalAlignment; }
            set { _VerticalAlignment = value; }
        }
        public RunFonts Fonts
        {
            get { return _Fonts; }
            set { _Fonts = value; }
        }

        /// <summary>
        /// Generates the xml req to address in the OfficeWord File.
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // The w:rPr node is always appended to parent, even when every property is null.
            XmlNode xnRunProperty = base.Generate(parent);
            // Fonts come first, then bold, italic, strike and double strike; each child writes
            // itself into the w:rPr node.
            if (_Fonts != null) { _Fonts.Generate(xnRunProperty); }
            if (_Bold != null) { _Bold.Generate(xnRunProperty); }
            if (_Italic != null) { _Italic.Generate(xnRunProperty); }
            if (_Strike != null) { _Strike.Generate(xnRunProperty); }
            if (_DoubleStrike != null) { _DoubleStrike.Generate(xnRunProperty); }

            // Colour, spacing, stretch, vertical position and size follow, then highlight,
            // underline, shading and vertical alignment.
            if (_Color != null) { _Color.Generate(xnRunProperty); }
            if (_RunSpacing != null) { _RunSpacing.Generate(xnRunProperty); }
            if (_textStretch != null) { _textStretch.Generate(xnRunProperty); }
            if (_VerticalPosition != null) { _VerticalPosition.Generate(xnRunProperty); }
            if (_Size != null) { _Size.Generate(xnRunProperty); }
            if (_BackGround != null) { _BackGround.Generate(xnRunProperty); }
            if (_UnderLine != null) { _UnderLine.Generate(xnRunProperty); }
            if (_shading != null) { _shading.Generate(xnRunProperty); }
            if (_VerticalAlignment != null) { _VerticalAlignment.Generate(xnRunProperty); }
            // In w:rPr the right-to-left setting is w:rtl; w:bidi, Rtl's own tag, is the paragraph's.
            if (_Rtl != null) { _Rtl.TagName = "w:rtl"; _Rtl.Generate(xnRunProperty); }
            // Language is the last child, written after the direction flag.
            if (_Lang != null) { _Lang.Generate(xnRunProperty); }

            // Returns the w:rPr node whether or not any child was written.
            return xnRunProperty;
        }
    }
}
