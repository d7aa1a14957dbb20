/*
 * Builds one footer part. Each instance takes the next /word/footerN.xml URI from a process-wide
 * counter and registers itself as the document singleton's current footer. Content arrives two
 * ways: AddContent keeps paragraphs, tables and IPContent items in Contents, while AddParagraph
 * fills Paragraphs. Generate creates a fresh w:ftr document, applies either the explicit Style or
 * the default Footer style to the paragraphs, and writes Contents. Paragraphs are written only
 * when Contents is empty. DisposePartElements nulls every collection, so it can only come after
 * generation.
 */
using System;
using System.Collections.ObjectModel;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.PackageParts;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts
{
    /// <summary>
    /// Creates a footer file and generates the WordProcessingFooter. 
    /// </summary>
    public class WordProcessingMLFooter : WordProcessingMLDocumentPart
    {

        /// <summary>
        /// Static counter shared by every footer in the process and never reset in this class. The
        /// first footer constructed gets /word/footer1.xml and the third gets /word/footer3.xml,
        /// whichever document they serve.
        /// </summary>
        private static int footerCount;

        #region fields

        private Paragraph _currentParagraph;
        /// <summary>
        /// Filled only by AddParagraph. Besides being written when Contents is empty, a single
        /// entry here can lend its paragraph-mark run properties to the last content paragraph.
        /// </summary>
        private Collection<Paragraph> _paragraphs = new Collection<Paragraph>();
        /// <summary>
        /// When set, Generate replaces the whole ParagraphProperties of every paragraph with a new
        /// one carrying only this style.
        /// </summary>
        private PStyle _style;
        /// <summary>
        /// Filled by AddContent and written first by Generate. Any entry here stops Paragraphs from
        /// being written.
        /// </summary>
        private Collection<IContent> _contents = new Collection<IContent>();
        /// <summary>
        /// Latest table added through AddContent. Adding a table does not change the current
        /// paragraph.
        /// </summary>
        private Table _currentTable;

        #endregion

        #region Default contructors

        public WordProcessingMLFooter()
        {
            WordProcessingMLFooter.footerCount++;

            this.protectedUri = new Uri("/word/footer" + WordProcessingMLFooter.footerCount.ToString(System.Globalization.CultureInfo.InvariantCulture) + ".xml", System.UriKind.Relative);
            this.protectedContentType = Constants.ContentTypes.FooterContentType;
            this.protectedRelationType = Constants.Namespaces.FooterRelationshipNamespace;

            // Creating a footer has a side effect on the document singleton: the new footer
            // becomes its current footer, replacing any earlier one.
            WordProcessingMLDocument document = WordProcessingMLDocument.GetInstance();
            document.CurrentFooter = this;
        }

        #endregion // Default contructors

        #region Properties

        public Paragraph CurrentParagraph
        {
            get
            {
                return this._currentParagraph;
            }
        }

        public Collection<Paragraph> Paragraphs
        {
            get
            {
                return this._paragraphs;
            }
        }

        /// <summary>
        /// Adds a paragraph to the collection and sets it as the current paragraph.
        /// </summary>
        /// <param name="newParagraph">New paragraph</param>
        public void AddParagraph(Paragraph newParagraph)
        {
            this._paragraphs.Add(newParagraph);
            // The paragraph becomes current but is not added to Contents. A later AddContent can
            // still merge its runs into a new paragraph and remove it from Paragraphs when it
            // holds only IPContent items.
            this._currentParagraph = newParagraph;
        }

        /// <summary>
        /// Gets or sets the style for a paragraph.
        /// </summary>
        public PStyle Style
        {
            get { return this._style; }
            set
            {
                this._style = value;
            }
        }

        public Table CurrentTable
        {
            get
            {
                return _currentTable;
            }
        }

        /// <summary>
        /// Gets the contents.
        /// </summary>
        public Collection<IContent> Contents
        {
            get
            {
                return _contents;
            }
        }

        #endregion // Properties

        #region Methods

        public override void Generate()
        {
            // Each call starts a new w:ftr document, but the property changes made below stay on
            // the paragraph objects.
            this.protectedDoc = XmlUtility.CreateDocument("w:ftr");

            if (_style == null)
            {

                #region If a style is not specified, generates specific style for contents array

                // Add styles needed for page numbering if
                // this is a simple footer

                WordProcessingMLStyles styles = WordProcessingMLStyles.GetInstance();
                // Adds the footer styles to the shared styles part whenever no explicit style is
                // set, even when every paragraph already has its own properties.
                styles.AddDefaultFooterStyles();

                foreach (IContent content in _contents)
                {
                    if (content is Paragraph)
                    {
                        Paragraph p = (Paragraph)content;

                        // Paragraphs that already carry properties keep them; only bare paragraphs
                        // get the Footer style.
                        if (p.Properties == null)
                        {
                            p.Properties = new ParagraphProperties();
                            p.Properties.Style = new PStyle("Footer");
                        }

                        // When exactly one paragraph was added through AddParagraph, its
                        // paragraph-mark run properties (none when it has no properties) are
                        // copied onto the last content paragraph. The Paragraphs collection is
                        // then cleared so that paragraph is not used again.
                        if (_paragraphs.Count == 1 && content.Equals(_contents[_contents.Count - 1]))
                        {
                            p.Properties.RunPropertiesForPM = _paragraphs[0].Properties?.RunPropertiesForPM;
                            _paragraphs.Clear();
                        }
                    }
                }

                #endregion // if a style is not specified, generates specific style for contents array

            }
            else
            {
                #region If a style is specified, replaces all style for contents array with the specified style

                foreach (IContent content in _contents)
                {
                    if (content is Paragraph)
                    {
                        Paragraph p = (Paragraph)content;

                        // Any existing properties, such as spacing or the paragraph-mark run
                        // properties, are discarded rather than merged.
                        p.Properties = new ParagraphProperties();
                        p.Properties.Style = this._style;
                    }
                }

                #endregion // if a style is specified, replaces all style for contents array with the specified style
            }

            foreach (IContent content in this._contents)
            {
                content.Generate(this.protectedDoc.DocumentElement);
            }

            // Once Contents holds anything, Paragraphs are not written. For example, one content
            // table plus two added paragraphs produces only the table.
            if (this.Contents.Count > 0)
            {
                return;
            }

            if (this._style == null)
            {
                #region If a style is not specified, generates default style for target editor

                // Add styles needed for page numbering if
                // this is a simple footer

                WordProcessingMLStyles styles = WordProcessingMLStyles.GetInstance();
                styles.AddDefaultFooterStyles();

                foreach (Paragraph paragraph in _paragraphs)
                {

                    if (paragraph.Properties == null)
                    {
                        paragraph.Properties = new ParagraphProperties();
                        paragraph.Properties.Style = new PStyle("Footer");
                    }
                }

                #endregion // If a style is not specified, generates default style for target editor
            }
            else
            {
                #region If a style is specified, replaces all style for paragraphs array with the specified style

                foreach (Paragraph paragraph in _paragraphs)
                {

                    paragraph.Properties = new ParagraphProperties();
                    paragraph.Properties.Style = this._style;
                }

                #endregion // if a style is specified, replaces all style for paragraphs array with the specified style
            }

            // Reached only when Contents is empty. Paragraphs are written in the order
            // AddParagraph received them.
            foreach (Paragraph paragraph in _paragraphs)
            {
                paragraph.Generate(this.protectedDoc.DocumentElement);
            }
        }

        public override void DisposePartElements()
        {
            // After this, AddContent and Generate would dereference null collections, so the part
            // must not be reused.
            this._contents = null;
            this._currentTable = null;
            this._style = null;
            this._paragraphs = null;
            this._currentParagraph = null;
        }

        /// <summary>
        /// Adds a new content to existing contents collection.
        /// </summary>
        /// <param name="newContent">New content</param>
        public void AddContent(IContent newContent)
        {
            // Dispatch is by runtime type. An IContent that is not a Paragraph, Table or IPContent
            // matches no branch and is ignored.
            if (newContent is Paragraph)
            {
                Paragraph insertingParagraph = (Paragraph)newContent;

                // If current paragraph is non-textual, add its content to the new paragraph
                if (IsNonTextualParagraph(this._currentParagraph))
                {
                    int index = 0;
                    // The moved runs keep their order at the front. A current paragraph with runs
                    // [b1, b2] and a new one with [t] gives [b1, b2, t].
                    foreach (TextRun textRun in this._currentParagraph.TextRuns)
                    {
                        insertingParagraph.TextRuns.Insert(index, textRun);
                        index++;

                        // A new paragraph with no runs gets the first moved run as its current
                        // run. One that already has runs keeps its own current run.
                        if (insertingParagraph.CurrentTextRun == null)
                        {
                            insertingParagraph.CurrentTextRun = textRun;
                        }
                    }
                    _paragraphs.Remove(this._currentParagraph);
                    // A break-only paragraph made by AddContent sits in Contents; its runs now
                    // belong to the new paragraph, so it must not be written again.
                    this._contents.Remove(this._currentParagraph);
                }

                this._contents.Add(insertingParagraph);

                this._currentParagraph = (Paragraph)this._contents[this._contents.Count - 1];
            }
            else if (newContent is Table)
            {
                this._contents.Add(newContent);

                this._currentTable = (Table)this._contents[this._contents.Count - 1];
            }
            else if (newContent is IPContent)
            {
                Paragraph p;
                // IPContent items pile into one paragraph while it holds only such items. After a
                // table the current paragraph is still the one before it, so later items can join
                // that earlier paragraph.
                if (this._currentParagraph == null)
                {
                    p = new Paragraph();
                    this._contents.Add(p);
                    this._currentParagraph = p;
                }

                else if (IsNonTextualParagraph(this._currentParagraph))
                {
                    p = this._currentParagraph;
                }
                else
                {
                    p = new Paragraph();
                    this._contents.Add(p);
                    this._currentParagraph = p;
                }

                p.AddTextRun(new TextRun());
                // The cast requires the IPContent item to also implement IRunContent; otherwise an
                // InvalidCastException is thrown. Each item gets its own new run.
                p.CurrentTextRun.RunContents.Add((IRunContent)newContent);
            }
        }

        /// <summary>True if paragraph contains only new line characters, else false</summary>
        private static bool IsNonTextualParagraph(Paragraph paragraph)
        {
            // no paragraph
            if (paragraph == null)
            {
                return false;
            }

            // no text run
            if (paragraph.TextRuns.Count == 0)
            {
                return false;
            }

            // this paragraph contains only new line characters
            foreach (TextRun textRun in paragraph.TextRuns)
            {
                // Runs with no contents pass this check, so a paragraph whose runs are all empty
                // counts as non-textual. Form objects on the runs are not checked here.
                foreach (IRunContent runContent in textRun.RunContents)
                {
                    if (!(runContent is IPContent))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        #endregion // Methods

    }
}
