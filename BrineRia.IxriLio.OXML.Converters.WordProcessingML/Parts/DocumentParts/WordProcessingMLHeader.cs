using System;
using System.Collections.Generic;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.PackageParts;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts
{
    /// <summary>
    /// See <see cref="BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts.WordProcessingMLDocumentPart"/>
    /// </summary>
    public class WordProcessingMLHeader : WordProcessingMLDocumentPart
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public WordProcessingMLHeader()
        {
            // The counter is static and nothing here resets it. Headers are named header1.xml,
            // header2.xml and so on across every document built in the process.
            headerCount += 1;
            this.protectedUri = new Uri("/word/header" + headerCount.ToString(System.Globalization.CultureInfo.InvariantCulture) + ".xml", UriKind.Relative);
            this.protectedContentType = Constants.ContentTypes.HeaderContentType;
            this.protectedRelationType = Constants.Namespaces.HeaderRelationshipNamespace;

            // Constructing a header has a side effect: it becomes the document's current header.
            WordProcessingMLDocument document = WordProcessingMLDocument.GetInstance();
            document.CurrentHeader = this;
        }

        #region Properties

        /// <summary>
        /// Gets the last Paragraph that have been added to the Header.
        /// </summary>
        public Paragraph CurrentParagraph
        {
            get { return _currentParagraph; }
        }

        /// <summary>
        /// Gets the current table in process inside the Header.
        /// </summary>
        public Table CurrentTable
        {
            get { return _currentTable; }
        }

        /// <summary>
        /// Collection of contents insite the paragraph.
        /// </summary>
        public System.Collections.ObjectModel.Collection<IContent> Contents
        {
            get { return _contents; }
        }

        /// <summary>
        /// Collection of paragraphs insite the Header.
        /// </summary>
        public System.Collections.ObjectModel.Collection<Paragraph> Paragraphs
        {
            get { return _paragraphs; }
        }

        /// <summary>
        /// This methos add a tag to indicates the start of a new paragraph.
        /// </summary>
        /// <param name="newParagraph">Paragraph to add.</param>
        public void AddParagraph(Paragraph newParagraph)
        {
            // This adds only to Paragraphs, not to Contents. Generate uses this list only when
            // Contents is empty.
            _paragraphs.Add(newParagraph);
            _currentParagraph = newParagraph;
        }

        public PStyle Style
        {
            get { return _style; }
            set { _style = value; }
        }
        #endregion

        /// <summary>
        /// Generates the part.
        /// </summary>
        public override void Generate()
        {
            //Create Document
            this.protectedDoc = XmlUtility.CreateDocument("w:hdr");

            //The Paragraphs of the Header may not have the Header Style
            if(_style == null)
            {
                // With no explicit style, the default header styles are registered. Each paragraph
                // without properties gets the Header style, and paragraphs that already have
                // properties keep them.
                WordProcessingMLStyles styles = WordProcessingMLStyles.GetInstance();
                styles.AddDefaultHeaderStyles();
                foreach (IContent c in _contents)
                {
                    if (c is Paragraph)
                    {
                        Paragraph p = (Paragraph)c;
                        if (p.Properties == null)
                        {
                            p.Properties = new ParagraphProperties();
                            p.Properties.Style = new PStyle("Header");
                        }
                        // This runs when exactly one paragraph was added through AddParagraph and
                        // this is the last content. That paragraph's paragraph-mark run properties
                        // (none when it has no properties) are copied here and the list is emptied.
                        if (_paragraphs.Count == 1 && c.Equals(_contents[_contents.Count - 1]))
                        {
                            p.Properties.RunPropertiesForPM = _paragraphs[0].Properties?.RunPropertiesForPM;
                            _paragraphs.Clear();
                        }
                    }
                }
            }
            else
            {
                foreach (IContent c in _contents)
                {
                    if (c is Paragraph)
                    {
                        Paragraph p = (Paragraph)c;
                        // An explicit style replaces the whole properties object, so any other
                        // paragraph properties set earlier are discarded.
                        p.Properties = new ParagraphProperties();
                        p.Properties.Style = _style;
                    }
                }
            }

            foreach (IContent content in _contents)
            {
                content.Generate(this.protectedDoc.DocumentElement);
            }

            // Once any content exists, the Paragraphs list below is never generated.
            if (Contents.Count > 0)
                return;


            //The Paragraphs of the Document may not have the Header Style
            if (_style == null)
            {
                WordProcessingMLStyles styles = WordProcessingMLStyles.GetInstance();
                styles.AddDefaultHeaderStyles();

                //Generate Paragraph
                foreach (Paragraph p in _paragraphs)
                {
                    if (p.Properties == null)
                    {
                        p.Properties = new ParagraphProperties();
                        p.Properties.Style = new PStyle("Header");
                    }
                }
            }
            else
            {
                foreach (Paragraph p in _paragraphs)
                {
                    p.Properties = new ParagraphProperties();
                    p.Properties.Style = _style;
                }
            }

            //Generate Paragraph
            foreach (Paragraph p in _paragraphs)
            {
                p.Generate(this.protectedDoc.DocumentElement);
            }
        }

        /// <summary>
        /// Frees resources and references to objects.
        /// </summary>
        public override void DisposePartElements()
        {
            // After this, Contents and Paragraphs return null.
            _currentParagraph = null;
            _currentTable = null;
            _contents = null;
            _paragraphs = null;
            _style = null;
        }

        /// <summary>
        /// This method handles where the content could have been a textual paragraph, a non textual paragraph
        /// or a table.
        /// </summary>
        /// <param name="newContent">Content(Paragraph or Table) to add.</param>
        public void AddContent(IContent newContent)
        {
            #region Paragraph
            // Content that is not a Paragraph, Table or IPContent is ignored without error.
            if (newContent is Paragraph)
            {
                Paragraph newValue = (Paragraph)newContent;

                // If the preceding paragraph holds only images, its runs are carried into the new
                // paragraph, ahead of the new paragraph's own runs.
                if (IsNonTextualParagraph(_currentParagraph))
                {
                    // The running index keeps the carried runs in their original order.
                    int index = 0;
                    foreach (TextRun tr in _currentParagraph.TextRuns)
                    {
                        newValue.TextRuns.Insert(index++, tr);
                        if (newValue.CurrentTextRun == null) newValue.CurrentTextRun = tr;
                    }
                    _paragraphs.Remove(_currentParagraph);
                    // An image-only paragraph made by AddContent sits in Contents, so it is
                    // removed there too; its runs are written in the new paragraph.
                    _contents.Remove(_currentParagraph);
                }

                _contents.Add(newValue);
                _currentParagraph = (Paragraph)_contents[_contents.Count - 1];
                return;
            }
            #endregion
            #region Table
            else if (newContent is Table)
            {
                // A table becomes the current table but leaves the current paragraph unchanged, so
                // a later image can still join that paragraph.
                _contents.Add(newContent);
                _currentTable = (Table)_contents[_contents.Count - 1];
                return;
            }
            #endregion
            #region Image
            else if (newContent is IPContent)
            {
                Paragraph newValue;
                // An image joins the current paragraph only if that paragraph holds nothing but
                // images. Otherwise a new paragraph is started and becomes current.
                if (_currentParagraph == null)
                {
                    newValue = new Paragraph();
                    _contents.Add(newValue);
                    _currentParagraph = newValue;
                }
                else if (IsNonTextualParagraph(_currentParagraph))
                {
                    newValue = _currentParagraph;
                }
                else
                {
                    newValue = new Paragraph();
                    _contents.Add(newValue);
                    _currentParagraph = newValue;
                }

                // Each image gets its own new run.
                newValue.AddTextRun(new TextRun());
                newValue.CurrentTextRun.RunContents.Add((IRunContent)newContent);
            }
            #endregion
        }

        /// <summary>
        /// This method detects if this Paragraph contain only content that 
        /// is not textual based.
        /// </summary>
        /// <param name="paragraph">Paragraph to check.</param>
        /// <returns>Return a boolean value.</returns>
        private static bool IsNonTextualParagraph(Paragraph paragraph)
        {
            // Null or run-less paragraphs count as textual. Runs with no contents pass the check,
            // so a paragraph made only of empty runs counts as non-textual.
            if (paragraph == null)
                return false;

            if (paragraph.TextRuns.Count == 0)
                return false;

            foreach (TextRun tr in paragraph.TextRuns)
            {
                foreach (IRunContent irc in tr.RunContents)
                {
                    if (!(irc is IPContent))
                        return false;
                }
            }
            return true;
        }

        private static int headerCount = 0;
        private Paragraph _currentParagraph;
        private Table _currentTable;
        private System.Collections.ObjectModel.Collection<IContent> _contents = new System.Collections.ObjectModel.Collection<IContent>();
        private System.Collections.ObjectModel.Collection<Paragraph> _paragraphs = new System.Collections.ObjectModel.Collection<Paragraph>();
        private PStyle _style = null;
    }
}
