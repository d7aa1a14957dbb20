/*
 * Builds the w:styles XML for the document's styles part from one shared instance; the constructor
 * fixes the part's URI, content type and relationship type and fetches the settings instance.
 * Callers queue Style objects with AddStyle and may call AddDefaultHeaderStyles or
 * AddDefaultFooterStyles, which prebuild style nodes in scratch documents and keep them in fields.
 * Generate rebuilds the part document on each call, writing document defaults first, then any
 * header and footer styles, then the queued styles or a single fallback Normal style. Dispose
 * clears the shared instance so the next GetInstance starts with empty state.
 */
using System;
using System.IO.Packaging;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements;
using System.Collections.ObjectModel;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts
{
    /// <summary>
    /// IMPLEMENTS THE WORDPROCESSINGML STYLE DOCUMENT PART
    /// </summary>
    public class WordProcessingMLStyles : WordProcessingMLDocumentPart, IDisposable
    {
        #region FIELDS
        /// <summary>
        /// Settings part fetched once at construction; Generate writes its Defaults when they are
        /// set, in place of the built-in defaults.
        /// </summary>
        private WordProcessingMLSettings _settingsPart;

        /// <summary>
        /// Styles written by Generate in insertion order; when the list is empty, the fallback
        /// Normal style is written instead.
        /// </summary>
        private Collection<Style> styles = new Collection<Style>();

        /// <summary>
        /// Prebuilt style nodes owned by scratch documents; each stays null until the matching
        /// AddDefault method runs, and Generate imports copies of them.
        /// </summary>
        private XmlNode _headerStyle = null;
        private XmlNode _headerChar = null;
        private XmlNode _footerStyle = null;
        private XmlNode _footerChar = null;
        #endregion

        #region SINGLETON DESIGN PATTERN
        /// <summary>
        /// Private, so GetInstance is the only way to create the part.
        /// </summary>
        private WordProcessingMLStyles()
        {
            this.protectedUri = new Uri(@"/word/styles.xml", UriKind.Relative);
            this.protectedContentType = Constants.ContentTypes.StylesContentType;
            this.protectedRelationType = Constants.Namespaces.StylesRelationshipNamespace;

            this._settingsPart = WordProcessingMLSettings.GetInstance();
        }

        /// <summary>
        /// Typed as the base part and cast back in GetInstance; Dispose resets it to null.
        /// </summary>
        private static WordProcessingMLPart instance = null;
        private static object syncLock = new object();
        /// <summary>
        /// Double-checked locking: the outer test skips the lock once an instance exists, and the
        /// inner test stops two threads that both saw null from each constructing one.
        /// </summary>
        public static WordProcessingMLStyles GetInstance()
        {
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                    {
                        instance = new WordProcessingMLStyles();
                    }
                }
            }
            return (WordProcessingMLStyles)instance;
        }
        #endregion

        public override void Generate()
        {
            // Each call starts a new document, so nodes from an earlier call are discarded and
            // calling Generate twice does not duplicate output.
            this.protectedDoc = XmlUtility.CreateDocument("w:styles");

            if (_settingsPart.Defaults != null)
            {
                _settingsPart.Defaults.Generate(protectedDoc.DocumentElement);
            }
            else
            {
                // Built only when the settings part has no Defaults. CreateNode uses the parent
                // only for its owner document and attaches nothing, so each node is appended by
                // hand and docDefaultsNode itself is attached last.
                XmlNode docDefaultsNode, rPrDefault, defaultRPRNode, rFonts, sz, szCS, lang, pPrDefault;

                docDefaultsNode = XmlUtility.CreateNode(protectedDoc.DocumentElement, "w:docDefaults");

                rPrDefault = XmlUtility.CreateNode(docDefaultsNode, "w:rPrDefault");
                docDefaultsNode.AppendChild(rPrDefault);

                defaultRPRNode = XmlUtility.CreateNode(rPrDefault, "w:rPr");
                rPrDefault.AppendChild(defaultRPRNode);

                rFonts = XmlUtility.CreateNode(defaultRPRNode, "w:rFonts");
                defaultRPRNode.AppendChild(rFonts);

                XmlUtility.AddAttributeToNode(rFonts, "w:ascii", "Times New Roman");
                XmlUtility.AddAttributeToNode(rFonts, "w:eastAsia", "PMingLiU");
                XmlUtility.AddAttributeToNode(rFonts, "w:hAnsi", "Times New Roman");
                XmlUtility.AddAttributeToNode(rFonts, "w:cs", "Times New Roman");

                sz = XmlUtility.CreateNode(defaultRPRNode, "w:sz");
                defaultRPRNode.AppendChild(sz);
                XmlUtility.AddAttributeToNode(sz, "w:val", "22");
                szCS = XmlUtility.CreateNode(defaultRPRNode, "w:szCs");
                defaultRPRNode.AppendChild(szCS);
                XmlUtility.AddAttributeToNode(szCS, "w:val", "22");
                lang = XmlUtility.CreateNode(defaultRPRNode, "w:lang");
                defaultRPRNode.AppendChild(lang);
                XmlUtility.AddAttributeToNode(lang, "w:val", "en-US");
                XmlUtility.AddAttributeToNode(lang, "w:eastAsia", "en-US");
                XmlUtility.AddAttributeToNode(lang, "w:bidi", "ar-SA");

                // An empty w:pPrDefault is still emitted next to the run defaults.
                pPrDefault = XmlUtility.CreateNode(docDefaultsNode, "w:pPrDefault");
                docDefaultsNode.AppendChild(pPrDefault);

                this.protectedDoc.DocumentElement.AppendChild(docDefaultsNode);
            }

            // The stored nodes belong to the scratch documents of the AddDefault methods, so they
            // are deep-imported before appending; XmlNode.AppendChild throws for a node from
            // another document. Importing also leaves the originals intact for later Generate
            // calls.
            if (_headerStyle != null) protectedDoc.DocumentElement.AppendChild(protectedDoc.ImportNode(_headerStyle, true));
            if (_headerChar != null) protectedDoc.DocumentElement.AppendChild(protectedDoc.ImportNode(_headerChar, true));
            if (_footerStyle != null) protectedDoc.DocumentElement.AppendChild(protectedDoc.ImportNode(_footerStyle, true));
            if (_footerChar != null) protectedDoc.DocumentElement.AppendChild(protectedDoc.ImportNode(_footerChar, true));

            if (styles.Count > 0)
            {
                foreach (Style style in styles)
                {
                    style.Generate(this.protectedDoc.DocumentElement);
                }
            }
            else
            {
                // With no queued styles, writes a single default paragraph style whose id and name
                // are Normal, which the header and footer styles name in w:basedOn.
                XmlNode styleNode, nameNode;

                styleNode = XmlUtility.CreateNode(protectedDoc.DocumentElement, "w:style");
                XmlUtility.AddAttributeToNode(styleNode, "w:styleId", "Normal");
                XmlUtility.AddAttributeToNode(styleNode, "w:default", "1");
                XmlUtility.AddAttributeToNode(styleNode, "w:type", "paragraph");

                nameNode = XmlUtility.AddChildToNode(styleNode, "w:name");
                XmlUtility.AddAttributeToNode(nameNode, "w:val", "Normal");

                this.protectedDoc.DocumentElement.AppendChild(styleNode);
            }
        }

        /// <summary>
        /// Duplicates are not checked, and every added style is written on each Generate call; this
        /// throws once DisposePartElements has set the list to null.
        /// </summary>
        public void AddStyle(Style style)
        {
            this.styles.Add(style);
        }

        /// <summary>
        /// Does nothing once either header node exists, so repeated calls keep the first pair. It
        /// builds a paragraph style Header and a character style HeaderChar in a scratch document,
        /// because CreateNode needs a parent that has an owner document; the nodes stay detached
        /// until Generate imports them.
        /// </summary>
        public void AddDefaultHeaderStyles()
        {
            if (_headerStyle != null || _headerChar != null) return;

            XmlNode nameNode;

            XmlDocument tmpdoc = XmlUtility.CreateDocument("w:styles");

            _headerStyle = XmlUtility.CreateNode(tmpdoc.DocumentElement, "w:style");
            XmlUtility.AddAttributeToNode(_headerStyle, "w:type", "paragraph");
            XmlUtility.AddAttributeToNode(_headerStyle, "w:styleId", "Header");
            nameNode = XmlUtility.AddChildToNode(_headerStyle, "w:name");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "header");
            nameNode = XmlUtility.AddChildToNode(_headerStyle, "w:basedOn");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "Normal");
            nameNode = XmlUtility.AddChildToNode(_headerStyle, "w:link");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "HeaderChar");
            nameNode = XmlUtility.AddChildToNode(_headerStyle, "w:uiPriority");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "99");
            XmlUtility.AddChildToNode(_headerStyle, "w:semiHidden");
            XmlUtility.AddChildToNode(_headerStyle, "w:unhideWhenUsed");

            // The tabs are added centre first, then right, and the properties are generated with
            // _headerStyle as their parent node.
            ParagraphProperties pPr = new ParagraphProperties();

            Tab tab = new Tab();
            tab.Value = TabJustifyType.center;
            tab.Distance = 4320L;

            pPr.Tabs.Add(tab);

            tab = new Tab();
            tab.Value = TabJustifyType.right;
            tab.Distance = 8640L;

            pPr.Tabs.Add(tab);

            Spacing spacing = new Spacing();
            spacing.SpaceAfter = 0L;
            spacing.LineSpacingPreset = LineSpacing.Single;

            pPr.ParagraphSpacing = spacing;

            pPr.Generate(_headerStyle);

            // The character half of the pair: its w:link back to Header, together with Header's
            // link to HeaderChar, makes the two styles refer to each other, and w:customStyle
            // marks it as user-defined.
            _headerChar = XmlUtility.CreateNode(tmpdoc.DocumentElement, "w:style");
            XmlUtility.AddAttributeToNode(_headerChar, "w:type", "character");
            XmlUtility.AddAttributeToNode(_headerChar, "w:customStyle", "1");
            XmlUtility.AddAttributeToNode(_headerChar, "w:styleId", "HeaderChar");
            nameNode = XmlUtility.AddChildToNode(_headerChar, "w:name");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "Header Char");
            nameNode = XmlUtility.AddChildToNode(_headerChar, "w:basedOn");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "DefaultParagraphFont");
            nameNode = XmlUtility.AddChildToNode(_headerChar, "w:link");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "Header");
            nameNode = XmlUtility.AddChildToNode(_headerChar, "w:uiPriority");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "99");
            XmlUtility.AddChildToNode(_headerChar, "w:semiHidden");
        }

        /// <summary>
        /// Mirrors AddDefaultHeaderStyles with the ids Footer and FooterChar; the same guard makes
        /// repeated calls do nothing, and the paragraph properties use the same tab stops and
        /// spacing.
        /// </summary>
        public void AddDefaultFooterStyles()
        {
            if (_footerStyle != null || _footerChar != null) return;

            XmlNode nameNode;

            XmlDocument tmpdoc = XmlUtility.CreateDocument("w:styles");

            _footerStyle = XmlUtility.CreateNode(tmpdoc.DocumentElement, "w:style");
            XmlUtility.AddAttributeToNode(_footerStyle, "w:type", "paragraph");
            XmlUtility.AddAttributeToNode(_footerStyle, "w:styleId", "Footer");
            nameNode = XmlUtility.AddChildToNode(_footerStyle, "w:name");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "footer");
            nameNode = XmlUtility.AddChildToNode(_footerStyle, "w:basedOn");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "Normal");
            nameNode = XmlUtility.AddChildToNode(_footerStyle, "w:link");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "FooterChar");
            nameNode = XmlUtility.AddChildToNode(_footerStyle, "w:uiPriority");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "99");
            XmlUtility.AddChildToNode(_footerStyle, "w:semiHidden");
            XmlUtility.AddChildToNode(_footerStyle, "w:unhideWhenUsed");

            ParagraphProperties pPr = new ParagraphProperties();

            Tab tab = new Tab();
            tab.Value = TabJustifyType.center;
            tab.Distance = 4320L;

            pPr.Tabs.Add(tab);

            tab = new Tab();
            tab.Value = TabJustifyType.right;
            tab.Distance = 8640L;

            pPr.Tabs.Add(tab);

            Spacing spacing = new Spacing();
            spacing.SpaceAfter = 0L;
            spacing.LineSpacingPreset = LineSpacing.Single;

            pPr.ParagraphSpacing = spacing;

            pPr.Generate(_footerStyle);

            _footerChar = XmlUtility.CreateNode(tmpdoc.DocumentElement, "w:style");
            XmlUtility.AddAttributeToNode(_footerChar, "w:type", "character");
            XmlUtility.AddAttributeToNode(_footerChar, "w:customStyle", "1");
            XmlUtility.AddAttributeToNode(_footerChar, "w:styleId", "FooterChar");
            nameNode = XmlUtility.AddChildToNode(_footerChar, "w:name");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "Footer Char");
            nameNode = XmlUtility.AddChildToNode(_footerChar, "w:basedOn");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "DefaultParagraphFont");
            nameNode = XmlUtility.AddChildToNode(_footerChar, "w:link");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "Footer");
            nameNode = XmlUtility.AddChildToNode(_footerChar, "w:uiPriority");
            XmlUtility.AddAttributeToNode(nameNode, "w:val", "99");
            XmlUtility.AddChildToNode(_footerChar, "w:semiHidden");
        }

        /// <summary>
        /// Drops the style list; AddStyle and Generate both dereference it, so neither can be used
        /// on this instance afterwards, while the header and footer nodes are kept.
        /// </summary>
        public override void DisposePartElements()
        {
            styles = null;
        }

        #region IDISPOSABLE MEMBERS
        /// <summary>
        /// This class has no finalizer, so the SuppressFinalize call and the disposing-false path
        /// only matter to derived types.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call does nothing because of the _disposed check. Clearing the static instance
        /// makes the next GetInstance build a fresh object with no queued styles and no header or
        /// footer nodes.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    //Free other state (managed objects).

                    /* This is actually the trick when avoiding to call Dispose would
                     * keep the reference to the part in the memory, the WordProcessingMLPart.instance
                     * will be always set to null and will be always instantiate a new object once "GetInstance" is called
                     */
                    instance = null;
                }

                // Mark as disposed as already.
                this._disposed = true;
            }
        }
        /// <summary>
        /// Set once Dispose has run; no other member checks it.
        /// </summary>
        private bool _disposed = false;
        #endregion

    }
}
