/*
 * Models a w:p paragraph made of text runs, added through AddTextRun or the text constructor, plus
 * optional ParagraphProperties and a ParagraphStyle. Generate writes the w:p node, then its w:pPr,
 * then each run in insertion order, so the properties always come before the runs. Generation
 * changes the stored properties: it sets IgnoreDropCap, forces centered justification when any run
 * begins circle text, and creates a ParagraphProperties when only a style is set. These changes
 * stay on the object after the call. A set style is also registered with the styles part obtained
 * at construction.
 */
using System.Collections.ObjectModel;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Summary description for Paragraph
    /// </summary>
    public class Paragraph : Element, IContent
    {
        private ParagraphStyle paragraphStyle;
        private ParagraphProperties pPr;

        private WordProcessingMLStyles _StylesPart;

        /// <summary>
        /// Tracks the last run added through AddTextRun. Inserting straight into TextRuns leaves it
        /// unchanged unless the internal setter is also used.
        /// </summary>
        private TextRun _currentTextRun;

        private Collection<TextRun> _textRuns = new Collection<TextRun>();

        bool _HasDropCap;

        bool _ignoreDropCap;

        int _DropCapSize;

        bool _IsSpacingParagraph;

        #region Constructors

        /// <summary>
        /// Contructor. Initializes a new instance with the specified parameter.
        /// </summary>
        public Paragraph() : base("w:p")
        {
            // Holds the instance returned by WordProcessingMLStyles.GetInstance. Generate
            // registers the paragraph style with it.
            this._StylesPart = WordProcessingMLStyles.GetInstance();
        }

        /// <summary>
        /// Contructor. Initializes a new instance with the specified parameters.
        /// </summary>
        /// <param name="paragraphText">Paragraph content</param>
        public Paragraph(string paragraphText) : this()
        {
            // The text becomes a single RunText inside one run, and AddTextRun also makes that run
            // the current one.
            TextRun tr = new TextRun();
            tr.RunContents.Add(new RunText(paragraphText));
            AddTextRun(tr);
        }

        #endregion

        #region Properties
        public Collection<TextRun> TextRuns
        {
            get { return this._textRuns; }
        }

        public TextRun CurrentTextRun
        {
            get { return this._currentTextRun; }
            internal set
            {
                this._currentTextRun = value;
            }
        }

        public ParagraphProperties Properties
        {
            get { return this.pPr; }
            set
            {
                this.pPr = value;
            }
        }

        public ParagraphStyle Style
        {
            get
            {
                return this.paragraphStyle;
            }
            set
            {
                this.paragraphStyle = value;
            }
        }

        public bool HasDropCap
        {
            get { return this._HasDropCap; }
            set
            {
                this._HasDropCap = value;
            }
        }

        public bool IgnoreDropCap
        {
            get { return this._ignoreDropCap; }
            set
            {
                this._ignoreDropCap = value;
            }
        }

        public int DropCapSize
        {
            get { return this._DropCapSize; }
            set
            {
                this._DropCapSize = value;
            }
        }

        public bool IsSpacingParagraph
        {
            get { return this._IsSpacingParagraph; }
            set
            {
                this._IsSpacingParagraph = value;
            }
        }

        #endregion

        #region Methods

        public void AddTextRun(TextRun tr)
        {
            this._textRuns.Add(tr);
            // The newest run is always the current one, so callers can keep appending run contents
            // to it.
            this._currentTextRun = tr;
        }

        /// <summary>
        /// Returns true as soon as any run's form object is a CircleTextBegin. A paragraph with no
        /// runs returns false.
        /// </summary>
        bool IsCircleText()
        {
            foreach (TextRun textRun in this._textRuns)
            {
                if (textRun.FormObj is CircleTextBegin)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Generates XML code corresponding to the durrent instance and iserts it in the parent XmlNode.
        /// </summary>
        /// <returns>Generated XmlNode.</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // base.Generate creates the w:p node under parent. The properties are written into it
            // before the runs so that w:pPr comes first.
            XmlNode element = base.Generate(parent);

            XmlNode pPrElement = null;

            #region Paragraph Properties
            if (pPr != null)
            {
                // The flag is only ever copied as true and never cleared, so properties that
                // already had IgnoreDropCap set keep it even when this paragraph's flag is false.
                if (this._ignoreDropCap)
                {
                    pPr.IgnoreDropCap = true;
                }

                if (IsCircleText())
                {
                    // Circle text forces centered justification on the stored properties,
                    // overriding any earlier alignment or setting one where there was none.
                    this.pPr.Justifyprop = new Justify(JustifyType.center);
                }

                pPrElement = pPr.Generate(element);
            }
            #endregion



            #region Paragraph Style
            // A set style is always written and registered. Without Properties, the branch below
            // makes them so the w:pStyle has a w:pPr to go in.
            if (paragraphStyle != null)
            {
                _StylesPart.AddStyle(paragraphStyle);
                XmlNode pStyleElement = XmlUtility.CreateNode(element, "w:pStyle");
                XmlUtility.AddAttributeToNode(pStyleElement, "w:val", paragraphStyle.StyleId);

                // This branch runs only when a style is set and there are no properties. The new
                // ParagraphProperties is stored in pPr, so a later Generate call takes the first
                // branch instead.
                if (pPr == null)
                {
                    pPr = new ParagraphProperties();
                    if (this._ignoreDropCap)
                    {
                        pPr.IgnoreDropCap = true;
                    }

                    if (IsCircleText())
                    {
                        this.pPr.Justifyprop = new Justify(JustifyType.center);
                    }

                    pPrElement = pPr.Generate(element);
                }
                // w:pStyle is the first child of w:pPr in the schema sequence.
                pPrElement.PrependChild(pStyleElement);
            }

            #endregion

            // Runs are written after w:pPr in collection order. With no runs the output is a w:p
            // holding only its properties, if any.
            foreach (TextRun tr in _textRuns)
            {
                tr.Generate(element);
            }
            // Returns the w:p node, not the parent.
            return element;
        }


        #endregion

    }
}
