using System.Collections.ObjectModel;

using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables
{
	/// <summary>
	/// Summary description for Cell.
	/// </summary>
	public class Cell : Element
	{
		private BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items.CellProperties _props;

		private Collection<IContent> _contents;

		#region Constructors

		/// <summary>
		/// Default constructor. Initializes a new instance with defaults values.
		/// </summary>
		public Cell()
			: base("w:tc")
		{
			this._contents = new Collection<IContent>();
		}

		#endregion

		#region Properties

		public Collection<IContent> Contents
		{
			get { return this._contents; }
		}
		public BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items.CellProperties Properties
		{
			get
			{
				return this._props;
			}
			set
			{
				this._props = value;
			}
		}

		#endregion

		#region Methods

		public void AddContent(IContent content)
		{
			this._contents.Add(content);
		}

		/// <summary>
		/// Generates XML code corresponding to the durrent instance and iserts it in the parent XmlNode.
		/// </summary>
		/// <returns>Generated XmlNode.</returns>
		public override XmlNode Generate(XmlNode parent)
		{
			XmlNode element = base.Generate(parent);

			// w:tcPr is written before any content because it must be the first child of w:tc.
			if (this._props != null)
			{
				this._props.Generate(element);
			}

			// A cell must hold at least one paragraph
			if (this._contents.Count == 0)
			{
				// The placeholder is added to Contents itself, so later calls to Generate find one
				// item and do not add another.
				Paragraph emptyParagraph = new Paragraph();
				this._contents.Add(emptyParagraph);
			}

			foreach (IContent content in this._contents)
			{
				content.Generate(element);
			}

			return element;
		}

		#endregion
	}
}
