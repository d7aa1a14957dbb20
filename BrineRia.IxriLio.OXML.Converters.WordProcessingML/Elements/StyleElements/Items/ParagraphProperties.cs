/*
 * Holds optional paragraph formatting pieces and writes each one that is set as a child of a w:pPr
 * node, in a fixed sequence that starts with the style and ends with the run properties. Two flags
 * remove pieces from the output without clearing them: IgnoreDropCap drops the frame properties
 * and HasDropCap drops the indentation. Tabs are kept in a list and wrapped in a single w:tabs
 * node.
 */
using System.Xml;
using System.Collections.ObjectModel;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public class ParagraphProperties : Element
    {
        /// <summary>
        /// Created in the constructor and never replaced, so it is never null; Tabs and AddTab both
        /// feed this same list.
        /// </summary>
        Collection<Tab> _tabs;
        TextAlignment textAlignment;
        WordWrap _WordWrap;
        Rtl _Rtl;
        Indentation _Ind;
        Spacing paragraphSpacing;
        KeepLines keepLines;
        KeepNext keepNext;
        PageBreakBefore pageBreakBefore;
        CellShading _shading;
        RunProperties _runPropertiesForPM;
        FrameProperties frameProperties;
        ParagraphBorder borderProperties;
        Justify _Justifyprop;
        NumberingProperties _Numberingprop;
        PStyle _style;
        /// <summary>
        /// Defaults to false, so a set FrameProperties is written unless a caller turns this on.
        /// </summary>
        bool _ignoreDropCap = false;
        /// <summary>
        /// Defaults to false, so a set Indent is written unless a caller turns this on.
        /// </summary>
        bool _HasDropCap;

        public ParagraphProperties()
            : base("w:pPr")
        {
            _tabs = new Collection<Tab>();
        }

        /// <summary>
        /// Get-only: the list itself cannot be swapped, but callers may add or remove tabs through
        /// it.
        /// </summary>
        public Collection<Tab> Tabs
        {
            get { return _tabs; }
        }

        /// <summary>
        /// Adds a new Tab to the Tab Collection
        /// </summary>
        /// <param name="t">Tab to add</param>
        public void AddTab(Tab t)
        {
            _tabs.Add(t);
        }

        public TextAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; }
        }
        public WordWrap WordWrap
        {
            get { return _WordWrap; }
            set { _WordWrap = value; }
        }
        public Rtl Rtl
        {
            get { return _Rtl; }
            set { _Rtl = value; }
        }

        public Indentation Indent
        {
            get { return _Ind; }
            set { _Ind = value; }
        }
        public Spacing ParagraphSpacing
        {
            get { return paragraphSpacing; }
            set { paragraphSpacing = value; }
        }

        public KeepLines KeepLines
        {
            get { return keepLines; }
            set { keepLines = value; }
        }

        public KeepNext KeepNext
        {
            get { return keepNext; }
            set { keepNext = value; }
        }
        public PageBreakBefore PageBreakBefore
        {
            get { return pageBreakBefore; }
            set { pageBreakBefore = value; }
        }

        public CellShading Shading
        {
            get { return _shading; }
            set { _shading = value; }
        }

        public RunProperties RunPropertiesForPM
        {
            get { return _runPropertiesForPM; }
            set { _runPropertiesForPM = value; }
        }

        public FrameProperties FrameProperties
        {
            get { return frameProperties; }
            set { frameProperties = value; }
        }

        public ParagraphBorder BorderProperties
        {
            get { return borderProperties; }
            set { borderProperties = value; }
        }

        public Justify Justifyprop
        {
            get { return _Justifyprop; }
            set { _Justifyprop = value; }
        }

        public NumberingProperties Numberingprop
        {
            get { return _Numberingprop; }
            set { _Numberingprop = value; }
        }

        public PStyle Style
        {
            get { return _style; }
            set { _style = value; }
        }

        public bool IgnoreDropCap
        {
            get { return _ignoreDropCap; }
            set { _ignoreDropCap = value; }
        }

        public bool HasDropCap
        {
            get { return _HasDropCap; }
            set { _HasDropCap = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            // The w:pPr node is appended before the check below, so it appears in parent even when
            // every piece is unset.
            XmlNode xnPar = base.Generate(parent);
            // True when any child field is set; the two drop-cap flags play no part, so a
            // paragraph with only a frame and IgnoreDropCap set still enters the block but writes
            // no frame.
            if (textAlignment != null ||
                this.WordWrap != null ||
                this.Rtl != null ||
                Indent != null ||
                paragraphSpacing != null ||
                _Justifyprop != null ||
                keepLines != null ||
                keepNext != null ||
                pageBreakBefore != null ||
                _shading != null ||
                frameProperties != null ||
                _tabs.Count > 0 ||
                borderProperties != null ||
                Numberingprop != null ||
                _style != null ||
                _runPropertiesForPM != null)
            {
                // Style is written first, ahead of every other child.
                if (_style != null)
                {
                    _style.Generate(xnPar);
                }

                if (keepNext != null) { keepNext.Generate(xnPar); }
                if (keepLines != null) { keepLines.Generate(xnPar); }
                if (pageBreakBefore != null) { pageBreakBefore.Generate(xnPar); }

                // FrameProperties stays on the object when skipped; only its output is suppressed.
                if (frameProperties != null && !_ignoreDropCap)
                {
                    frameProperties.Generate(xnPar);
                }

                // Numbering, borders and shading follow the frame, in this sequence.
                if (Numberingprop != null) { Numberingprop.Generate(xnPar); }
                if (borderProperties != null) { borderProperties.Generate(xnPar); }
                if (_shading != null) { _shading.Generate(xnPar); }

                // The w:tabs wrapper is added only when the list is non-empty; tabs are written
                // into it in insertion order.
                if (_tabs.Count > 0)
                {
                    XmlNode xnTabs = XmlUtility.AddChildToNode(xnPar, "w:tabs");
                    foreach (Tab t in _tabs)
                    {
                        t.Generate(xnTabs);
                    }
                }

                // Word wrap, direction and spacing follow the tabs, each written only when set.
                if (this.WordWrap != null) { this.WordWrap.Generate(xnPar); }
                if (this.Rtl != null) { this.Rtl.Generate(xnPar); }
                if (paragraphSpacing != null) { paragraphSpacing.Generate(xnPar); }

                // Indentation is dropped whenever HasDropCap is true, even if Indent holds values.
                if (Indent != null && !_HasDropCap)
                {
                    Indent.Generate(xnPar);
                }

                if (_Justifyprop != null) { _Justifyprop.Generate(xnPar); }
                if (textAlignment != null) { textAlignment.Generate(xnPar); }
                // The nested run properties come last, after alignment, and close the w:pPr
                // children.
                if (RunPropertiesForPM != null) { RunPropertiesForPM.Generate(xnPar); }
            }
            return xnPar;
        }
    }
}
