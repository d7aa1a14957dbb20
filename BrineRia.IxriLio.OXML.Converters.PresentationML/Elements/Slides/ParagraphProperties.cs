/*
 * Collects the settings of one text paragraph and writes them as attributes and child elements of
 * an a:pPr node. Optional values live in nullable fields or null references, and Generate leaves
 * out those that were never set. There are two exceptions: the alignment starts as left and is
 * always written, and the tab list is always given the node but adds nothing when it is empty.
 * Spacing objects get their tag name from the property that holds them just before they are
 * generated.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides 
{
	/// <summary>
	/// a:pPr (TextParagraphPropertiesType)
	/// § 3.2.2.4
	/// </summary>
	public class ParagraphProperties : Element
	{
		/// <summary>a:algn – Alignment</summary>
		public TextAlignmentTypes TextAlignment { get { return _TextAlignment; } set { _TextAlignment = value; } }
		/// <summary>
		/// Starts as left alignment, so algn is written even when it is never set.
		/// </summary>
		private TextAlignmentTypes _TextAlignment = TextAlignmentTypes.l;

		/// <summary>a:fontAlgn – Font Alignment</summary>
		public FontAlignmentTypes FontAlignment { get { return (_FontAlignment.HasValue) ? _FontAlignment.Value : FontAlignmentTypes.auto; } set { _FontAlignment = value;} }
		/// <summary>
		/// Null means no fontAlgn attribute is written; the getter then reports auto, but that
		/// value is not written.
		/// </summary>
		private FontAlignmentTypes? _FontAlignment;

		/// <summary>a:tabLst – List of Custom Tab Stops</summary>
		public TabsList TabsLocks { get { return _TabsLocks; } set { _TabsLocks = value; } }
		/// <summary>
		/// Created up front so Generate can always call it; an empty list produces no element.
		/// </summary>
		private TabsList _TabsLocks = new TabsList();
		
		/// <summary>a:buFont – Bullet Font</summary>
		public BulletFont BulletFont { get { return _BulletFont; } set { _BulletFont = value; } }
		private BulletFont _BulletFont;

		/// <summary>a:buTyp – Bullet Type</summary>
		public IBulletType BulletType { get { return _BulletType; } set { _BulletType = value; } }
		private IBulletType _BulletType;

		/// <summary>a:buClr - Bullet Color</summary>
		public BulletColor Bullet_Color { get { return _BulletColor; } set { _BulletColor = value; } }
		private BulletColor _BulletColor;

		/// <summary>lvl – Level</summary>
		public int Level { get { return _Level.Value; } set { _Level = value; } }
		/// <summary>
		/// The getters of Level, the margins, Indentation, LineSpacingPreset and RightToLeft read
		/// .Value, so reading one that was never set throws InvalidOperationException.
		/// </summary>
		private int? _Level;

		/// <summary>marL – Left Margin</summary>
		public double MarginLeft { get { return _MarginLeft.Value; } set { _MarginLeft = value;} }
		private double? _MarginLeft;

		/// <summary>marR – Right Margin</summary>
		public double MarginRight { get { return _MarginRight.Value; } set { _MarginRight = value; } }
		private double? _MarginRight;

		/// <summary>indent – Indent</summary>
		public double Indentation { get { return _Indentation.Value; } set { _Indentation = value; } }
		private double? _Indentation;

		/// <summary>spc – Character Spacing</summary>
		public int CharacterSpacing { get { return (_CharacterSpacing.HasValue) ? _CharacterSpacing.Value : 100; } set { _CharacterSpacing = value; } }
		/// <summary>
		/// Unset means no spc attribute is written; the getter reports 100 in that case, but that
		/// default never reaches the XML.
		/// </summary>
		private int? _CharacterSpacing; 

		/// <summary>a:lnSpc – Text Line Spacing</summary>
		public SpacingBase LineSpacing { get { return _LineSpacing; } set { _LineSpacing = value;} }
		private SpacingBase _LineSpacing;

		/// <summary>a:spcBef – Text Spacing Before</summary>
		public SpacingBase SpaceBefore { get { return _SpaceBefore; } set { _SpaceBefore = value; } }
		private SpacingBase _SpaceBefore;

		/// <summary>a:spcAft – Text Spacing After</summary>
		public SpacingBase SpaceAfter { get { return _SpaceAfter; } set { _SpaceAfter = value; } }
		private SpacingBase _SpaceAfter;

		/// <summary>spcLineSpacingPreset – Line Spacing Value</summary>
		public SpacingPresetType LineSpacingPreset { get { return _LineSpacingPreset.Value; } set { _LineSpacingPreset = value; } }
		private SpacingPresetType? _LineSpacingPreset;

		/// <summary>rtl – Right to Left</summary>
		public bool RightToLeft { get { return _RightToLeft.Value; } set { _RightToLeft = value;} }
		private bool? _RightToLeft;

		/// <summary>TextParagraphPropertiesType ctor </summary>
		public ParagraphProperties() : base("a:pPr") { }

		/// <summary>
		/// Generate the a:pPr XML
		/// </summary>
		/// <param name="parent">Parent node element, where this 
		/// content will be appended</param>
		public override XmlNode Generate(XmlNode parent)
		{
			// Every attribute and child below is added to this node. A level of 0 or less is left
			// out, just like an unset level, so lvl only appears for positive levels.
			var node = base.Generate(parent);

			// Single paragraph indentation level. [Note: If not present, a default value of ―0‖ is 
			// assumed. end note] The indent level specified corresponds with the corresponding
			// list style level.
			if (_Level.HasValue && _Level > 0)
				XmlUtility.AddAttributeToNode(node, "lvl", _Level.ToString());

			// Left margin (margins and indent are whole EMU, rounded, in the invariant culture)
			if (_MarginLeft.HasValue) XmlUtility.AddAttributeToNode(node, "marL", _MarginLeft.Value.ToString("0", CultureInfo.InvariantCulture));
			
			// Right margin
			if (_MarginRight.HasValue) XmlUtility.AddAttributeToNode(node, "marR", _MarginRight.Value.ToString("0", CultureInfo.InvariantCulture));
			
			// Indent size
			if (_Indentation.HasValue) XmlUtility.AddAttributeToNode(node, "indent", _Indentation.Value.ToString("0", CultureInfo.InvariantCulture));

			// All text in a single paragraph can be algined by following way
			XmlUtility.AddAttributeToNode(node, "algn", _TextAlignment.ToString());

			// Right to Left property based on which all text present in paragraph will be displayed
			if (_RightToLeft.HasValue) XmlUtility.AddAttributeToNode(node, "rtl", _RightToLeft.ToString().ToLower());
			
			// You have 3 available sizing options:
			if ( _LineSpacing != null )
			{
				// Line Spacing - Between
				this._LineSpacing.TagName = "a:lnSpc";
				// The tag is assigned right before generating because one SpacingBase type serves
				// for lnSpc, spcBef and spcAft; an instance held by two of these properties is
				// renamed before each write, so each child still gets its own tag.
				this._LineSpacing.Generate( node );
			}
			// Children come out in a fixed order: lnSpc, spcBef, spcAft, buClr, buFont, the bullet
			// type, then tabLst.
			if ( _SpaceBefore != null )
			{
				// Spacing Before
				this._SpaceBefore.TagName = "a:spcBef";
				this._SpaceBefore.Generate( node );
			}
			if ( _SpaceAfter != null )
			{
				// Spacing After
				this._SpaceAfter.TagName = "a:spcAft";
				this._SpaceAfter.Generate( node );
			}

			// Bullet Color
			if ( _BulletColor != null )
			{
				this._BulletColor.Generate( node );
			}

			// Bullet Font
			if ( _BulletFont != null )
			{
				this._BulletFont.Generate( node );
			}

			// Bullet Type
			if (_BulletType != null)
			{
				this._BulletType.Generate(node);
			}

			// Tab List
			this._TabsLocks.Generate( node );

			// Font alignment to Text Body
			if (_FontAlignment.HasValue)
			{
				// The enum member baseLine is written as the schema value base; every other member
				// is written under its own name, so auto stays auto.
				switch (_FontAlignment.Value)
				{
					case FontAlignmentTypes.baseLine:
						XmlUtility.AddAttributeToNode(node, "fontAlgn", "base");
						break;
					default:
						XmlUtility.AddAttributeToNode(node, "fontAlgn", _FontAlignment.ToString());
						break;
				}
			}

			// Character spacing
			if (_CharacterSpacing.HasValue) XmlUtility.AddAttributeToNode(node, "spc", _CharacterSpacing.ToString());

			// Attributes added after the children still belong to this node, and adding them does
			// not change the child order above.
			return node;
		}

	}
}
