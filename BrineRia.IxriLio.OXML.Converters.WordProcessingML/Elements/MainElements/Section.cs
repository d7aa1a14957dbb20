using System;

using System.Collections.ObjectModel;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
	/// <summary>
	/// Summary description for Section.
	/// </summary>
	public class Section: Element
	{
		/// <summary>
		/// The last paragraph added, or the one made to hold break-like content. Null until one of
		/// those happens.
		/// </summary>
		private Paragraph _currentParagraph;

		#region Fields

		private Collection<IContent> _contents;
		private Collection<HeaderReference> _headerReferences;
		private Collection<FooterReference> _footerReferences;
		private bool _endSection;
		private Table _currentTable;
		private PageSize _pageSz;
		private SectionType _type;
		private TextDirection _textDir;
		private Columns _Cols;
		private Margins _margs;
		private PageNumbering _pgNum;
		private TitlePageHeader _titlePageHeader;

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor. Initializes a new instance with defaults values.
		/// </summary>
		public Section()
			: this(12240, 15840, SectionType.NewPage, TextDirection.LRTB, 0, PageOrientationType.portrait)
		{
		}

		/// <summary>
		/// Initializes a new instance with the specified parameters (-height-, -type-, -text-).
		/// </summary>
		/// <param name="width">Gets or sets the page width.</param>
		/// <param name="height">Gets or sets the page height.</param>
		/// <param name="type">Gets or sets the section type.</param>
		/// <param name="textDir">Gets or sets the text direction.</param>
		/// <param name="startPage">Gets or sets the initial page to be numbered.</param>
		/// <param name="orientType">Gets or sets the page orientation.</param>
		public Section(long width, long height, SectionType type, TextDirection textDir, int startPage, PageOrientationType orientType)
			: base("w:sectPr")
		{
			this._contents = new Collection<IContent>();
			this._headerReferences = new Collection<HeaderReference>();
			this._footerReferences = new Collection<FooterReference>();
			this._pageSz = new PageSize(width, height, orientType);
			this._type = type;
			this._textDir = textDir;
			this._pgNum = new PageNumbering(startPage);
			// A Columns value whose Count is 0 is skipped by GenerateSectionProperties, so no
			// w:cols is written unless the count changes.
			this._Cols = new Columns(0, false, false);
			this._margs = new Margins();
		}

		#endregion

		#region Properties

		public Paragraph CurrentParagraph
		{
			get
			{
				return this._currentParagraph;
			}
		}

		public bool EndSection
		{
			get { return this._endSection; }
			set
			{
				this._endSection = value;
			}
		}

		public Collection<IContent> Contents
		{
			get { return this._contents; }
		}

		public PageSize SectionSize
		{
			get { return this._pageSz; }
			set
			{
				this._pageSz = value;
			}
		}

		public SectionType SecType
		{
			get { return this._type; }
			set
			{
				this._type = value;
			}
		}

		public TextDirection TextDir
		{
			get { return this._textDir; }
			set
			{
				this._textDir = value;
			}
		}

		public Columns SectionColumns
		{
			get
			{
				return this._Cols;
			}
		}

		/// <summary>
		/// Gets or sets the cupstom section margins.
		/// </summary>
		public Margins SectionMargins
		{
			get { return this._margs; }
			set
			{
				this._margs = value;
			}
		}

		/// <summary>
		/// Gets or sets the page numbering settings.
		/// </summary>
		public PageNumbering PageNumberingSettings
		{
			get { return this._pgNum; }
			set
			{
				this._pgNum = value;
			}
		}

		/// <summary>
		/// Gets the header references.
		/// </summary>
		public Collection<HeaderReference> HeaderReferences
		{
			get { return this._headerReferences; }
		}

		/// <summary>
		/// Gets the footer references.
		/// </summary>
		public Collection<FooterReference> FooterReferences
		{
			get { return this._footerReferences; }
		}

		/// <summary>
		/// Gets or sets the header to be used only on the title page of the section.
		/// </summary>
		public TitlePageHeader TitlePageHeader
		{
			get { return this._titlePageHeader; }
			set
			{
				this._titlePageHeader = value;
			}
		}

		public Table CurrentTable
		{
			get { return _currentTable; }
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Adds a new content to existing contents collection.
		/// </summary>
		/// <param name="newContent">New content</param>
		public void AddContent(IContent newContent)
		{
			if (newContent is Paragraph)
			{
				Paragraph insertingParagraph = (Paragraph)newContent;

				// If the last content is a non-textual current paragraph, move its runs to the new paragraph
				if (IsNonTextualParagraph(this._currentParagraph) && this._contents.Count > 0 && this._contents[this._contents.Count - 1].Equals(this._currentParagraph))
				{
					int index = 0;
					foreach (TextRun textRun in this._currentParagraph.TextRuns)
					{
						// The running index keeps the moved runs in their original order, ahead of
						// the new paragraph's own runs.
						insertingParagraph.TextRuns.Insert(index, textRun);
						index++;

						if (insertingParagraph.CurrentTextRun == null)
						{
							insertingParagraph.CurrentTextRun = textRun;
						}
					}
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
				// IsNonTextualParagraph returns false for null, so with no current paragraph a new
				// host paragraph is always created.
				if (IsNonTextualParagraph(this._currentParagraph))
				{
					p = this._currentParagraph;
				}
				else
				{
					p = new Paragraph();
					p.Properties = new ParagraphProperties();
					p.Properties.RunPropertiesForPM = new RunProperties();
					// The new host paragraph gets its own paragraph-mark run properties with a
					// Size of 2, instead of inheriting the mark formatting.
					p.Properties.RunPropertiesForPM.Sizeprop = new Size(2);
					this._contents.Add(p);
					this._currentParagraph = p;
				}

				p.AddTextRun(new TextRun());
				p.CurrentTextRun.RunContents.Add((IRunContent)newContent);
			}
		}

		/// <summary>
		/// Generates XML code corresponding to the current instance and iserts it in the parent XmlNode.
		/// </summary>
		/// <returns>Parent XmlNode with inserted XML code.</returns>
		public override XmlNode Generate(System.Xml.XmlNode parent)
		{
			// Without at least one item the loop below never runs and no section properties would
			// be written. The placeholder stays in Contents after Generate.
			if (this._contents.Count == 0)
			{
				Paragraph emptyParagraph = new Paragraph();
				this._contents.Add(emptyParagraph);
			}

			foreach (IContent content in this._contents)
			{
				content.Generate(parent);

				// Unless EndSection is set, an extra paragraph is added after the last item, and
				// its w:pPr carries this section's w:sectPr. With EndSection set, Generate writes
				// no section properties.
				if (!this._endSection && this._contents.IndexOf(content) == this._contents.Count - 1)
				{
					XmlNode paragraphNode = XmlUtility.AddChildToNode(parent, "w:p");
					XmlNode pPrNode = CreateParagraphProperties(paragraphNode);

					// Tables give nothing here. Any other content is cast to Paragraph, and its
					// non-zero space-after is copied onto the section break paragraph.
					if (!(content is Table))
					{
						Paragraph paragraph = (Paragraph)content;
						if (paragraph.Properties != null && paragraph.Properties.ParagraphSpacing != null && paragraph.Properties.ParagraphSpacing.SpaceAfter != 0)
						{
							paragraph.Properties.ParagraphSpacing.Generate(pPrNode);
						}
					}

					// The w:sectPr is created in the main document namespace so its prefix
					// resolves like the other w: elements.
					XmlElement sectionNode = pPrNode.OwnerDocument.CreateElement(this.TagName, Constants.Namespaces.MainDocumentNamespace);
					pPrNode.AppendChild(GenerateSectionProperties(sectionNode));
				}
			}

			return parent;
		}

		/// <summary>
		/// Generates the XML code for the section properties element.
		/// </summary>
		/// <param name="secNode">Section node</param>
		/// <returns>Generated section properties</returns>
		public XmlNode GenerateSectionProperties(XmlNode secNode)
		{
			// Children are written in the order the Office Open XML schema sets for w:sectPr:
			// references, type, pgSz, pgMar, pgNumType, cols, titlePg, textDirection. Moving a
			// step can make the part invalid.
			if (this._headerReferences.Count > 0)
			{
				foreach (HeaderReference headerReference in this._headerReferences)
				{
					headerReference.Generate(secNode);
				}
			}

			if (this._footerReferences.Count > 0)
			{
				foreach (FooterReference footerReference in this._footerReferences)
				{
					footerReference.Generate(secNode);
				}
			}

			XmlNode typeNode = CreateSectionType(secNode);
			secNode.AppendChild(typeNode);

			if (this._pageSz != null)
			{
				this._pageSz.Generate(secNode);
			}

			this._margs.Generate(secNode);

			if (this._pgNum != null)
			{
				this._pgNum.Generate(secNode);
			}

			if (this._Cols.Count != 0)
			{
				this._Cols.Generate(secNode);
			}

			if (this._titlePageHeader != null)
			{
				this._titlePageHeader.Generate(secNode);
			}

			XmlNode textDirectionNode = CreateTextDirection(secNode);
			secNode.AppendChild(textDirectionNode);

			return secNode;
		}

		private static XmlNode CreateParagraphProperties(XmlNode paragraphNode)
		{
			XmlNode pPrNode = paragraphNode.OwnerDocument.CreateElement("w:pPr", Constants.Namespaces.MainDocumentNamespace);
			paragraphNode.AppendChild(pPrNode);
			return pPrNode;
		}

		private XmlNode CreateSectionType(XmlNode parent)
		{
			XmlNode typeNode = parent.OwnerDocument.CreateElement("w:type", Constants.Namespaces.MainDocumentNamespace);
			XmlAttribute valAttribute = typeNode.OwnerDocument.CreateAttribute("w:val", Constants.Namespaces.MainDocumentNamespace);

			// ContinuousFiller is written the same as Continuous. Any value not listed becomes
			// "nextPage".
			switch (this._type)
			{
				case SectionType.NewPage:
					valAttribute.Value = "nextPage";
					break;
				case SectionType.NewColumn:
					valAttribute.Value = "nextColumn";
					break;
				case SectionType.OddPage:
					valAttribute.Value = "oddPage";
					break;
				case SectionType.EvenPage:
					valAttribute.Value = "evenPage";
					break;
				case SectionType.Continuous:
				case SectionType.ContinuousFiller:
					valAttribute.Value = "continuous";
					break;
				default:
					valAttribute.Value = "nextPage";
					break;
			}

			typeNode.Attributes.Append(valAttribute);
			return typeNode;
		}

		private XmlNode CreateTextDirection(XmlNode parent)
		{
			XmlNode textDirectionNode = parent.OwnerDocument.CreateElement("w:textDirection", Constants.Namespaces.MainDocumentNamespace);
			XmlAttribute valAttribute = textDirectionNode.OwnerDocument.CreateAttribute("w:val", Constants.Namespaces.MainDocumentNamespace);

			// JAPAN shares "tbRl" with TBRL. Any value not listed becomes "lrTb".
			switch (this._textDir)
			{
				case TextDirection.BTLR:
					valAttribute.Value = "btLr";
					break;
				case TextDirection.LRTB:
					valAttribute.Value = "lrTb";
					break;
				case TextDirection.LRTBV:
					valAttribute.Value = "lrTbV";
					break;
				case TextDirection.TBLRV:
					valAttribute.Value = "tbLrV";
					break;
				case TextDirection.TBRL:
				case TextDirection.JAPAN:
					valAttribute.Value = "tbRl";
					break;
				case TextDirection.TBRLV:
					valAttribute.Value = "tbRlV";
					break;
				default:
					valAttribute.Value = "lrTb";
					break;
			}

			textDirectionNode.Attributes.Append(valAttribute);
			return textDirectionNode;
		}

		/// <summary>True if paragraph contains only new line characters and no form objects, else false</summary>
		private static bool IsNonTextualParagraph(Paragraph paragraph)
		{
			if (paragraph == null)
			{
				return false;
			}

			if (paragraph.TextRuns.Count == 0)
			{
				return false;
			}

			foreach (TextRun textRun in paragraph.TextRuns)
			{
				// Unlike the footer's check, a run holding a form object counts as textual, so its
				// paragraph is never merged into the next one or reused as a host.
				if (textRun.FormObj != null)
				{
					return false;
				}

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

		#endregion
	}
}
