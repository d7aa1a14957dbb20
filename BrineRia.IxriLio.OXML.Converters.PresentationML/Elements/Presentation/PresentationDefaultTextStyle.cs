/*
 * Builds the presentation's p:defaultTextStyle node from nine per-level paragraph styles. The
 * level styles are created with their names when the object is built. Generate writes the
 * ParagraphStyle (a:defPPr) and then all nine in level order, but only once a ParagraphStyle has
 * been assigned; otherwise the node is written empty.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Presentation
{ 
	/// <summary>
	/// Default Text Style Element from presentation (defaultTextStyle)
	/// § 13.3.8
	/// </summary>
	public class PresentationDefaultTextStyle : Element
	{
		/// <summary>
		/// Stays null until assigned; whether it is set decides if Generate writes the level
		/// styles.
		/// </summary>
		private DefaultParagraphStyle _ParagraphStyle;
		/// <summary>
		/// Each level starts as a style built with its level name, for example a:lvl1pPr for level 1;
		/// Generate writes whatever object the field holds without renaming it.
		/// </summary>
		private DefaultParagraphStyle _Level1TextStyle = new DefaultParagraphStyle( "a:lvl1pPr" );
		private DefaultParagraphStyle _Level2TextStyle = new DefaultParagraphStyle( "a:lvl2pPr" );
		private DefaultParagraphStyle _Level3TextStyle = new DefaultParagraphStyle( "a:lvl3pPr" );
		private DefaultParagraphStyle _Level4TextStyle = new DefaultParagraphStyle( "a:lvl4pPr" );
		private DefaultParagraphStyle _Level5TextStyle = new DefaultParagraphStyle( "a:lvl5pPr" );
		private DefaultParagraphStyle _Level6TextStyle = new DefaultParagraphStyle( "a:lvl6pPr" );
		private DefaultParagraphStyle _Level7TextStyle = new DefaultParagraphStyle( "a:lvl7pPr" );
		private DefaultParagraphStyle _Level8TextStyle = new DefaultParagraphStyle( "a:lvl8pPr" );
		private DefaultParagraphStyle _Level9TextStyle = new DefaultParagraphStyle( "a:lvl9pPr" );

		/// <summary>
		/// PresentationDefaultTextStyle Class Constructor
		/// </summary>
		public PresentationDefaultTextStyle(): base("p:defaultTextStyle") { }

		/// <summary>
		/// a:defPPr (Default Paragraph Text Style)
		/// § 2.2.12 (1)
		/// </summary>
		public DefaultParagraphStyle ParagraphStyle
		{ get { return this._ParagraphStyle; } set { this._ParagraphStyle = value; } }

		/// <summary>
		/// Setting any level to null makes Generate throw once ParagraphStyle is set, because the
		/// levels are generated without null checks.
		/// </summary>
		public DefaultParagraphStyle Level1TextStyle
		{ get { return this._Level1TextStyle; } set { this._Level1TextStyle = value; } }

		public DefaultParagraphStyle Level2TextStyle
		{ get { return this._Level2TextStyle; } set { this._Level2TextStyle = value; } }

		public DefaultParagraphStyle Level3TextStyle
		{ get { return this._Level3TextStyle; } set { this._Level3TextStyle = value; } }

		public DefaultParagraphStyle Level4TextStyle
		{ get { return this._Level4TextStyle; } set { this._Level4TextStyle = value; } }

		public DefaultParagraphStyle Level5TextStyle
		{ get { return this._Level5TextStyle; } set { this._Level5TextStyle = value; } }

		public DefaultParagraphStyle Level6TextStyle
		{ get { return this._Level6TextStyle; } set { this._Level6TextStyle = value; } }

		public DefaultParagraphStyle Level7TextStyle
		{ get { return this._Level7TextStyle; } set { this._Level7TextStyle = value; } }

		public DefaultParagraphStyle Level8TextStyle
		{ get { return this._Level8TextStyle; } set { this._Level8TextStyle = value; } }

		public DefaultParagraphStyle Level9TextStyle
		{ get { return this._Level9TextStyle; } set { this._Level9TextStyle = value; } }

		/// <summary>
		/// Generates the elements to be part of Presentation
		/// </summary>
		/// <param name="parent">Parent node element</param>
		/// <returns>Generated nodex</returns>
		public override XmlNode Generate(XmlNode parent)
		{
			// The container node is appended unconditionally, so an empty p:defaultTextStyle
			// appears when ParagraphStyle is null.
			XmlNode node = base.Generate( parent );
			if ( _ParagraphStyle != null )
			{
				// a:defPPr comes first, then the levels one through nine, in that order.
				this._ParagraphStyle.Generate( node );
				this._Level1TextStyle.Generate( node );
				this._Level2TextStyle.Generate( node );
				this._Level3TextStyle.Generate( node );
				this._Level4TextStyle.Generate( node );
				this._Level5TextStyle.Generate( node );
				this._Level6TextStyle.Generate( node );
				this._Level7TextStyle.Generate( node );
				this._Level8TextStyle.Generate( node );
				this._Level9TextStyle.Generate( node );
			}
			return node;
		}
	}

	
}
