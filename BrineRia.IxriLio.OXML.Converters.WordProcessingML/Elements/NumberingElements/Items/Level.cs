/*
 * Describes one numbering level and writes it as a w:lvl element. The public constructor derives
 * the level text and the indentation from the index. The indentation factor setter recomputes that
 * indentation, and FontName writes into the run properties. Generate emits start, bullet type,
 * restart, level text, justification, paragraph properties and run properties in that order, then
 * adds the w:ilvl attribute. Clone returns a deep copy of the whole object graph.
 */
using System;
using Force.DeepCloner;
using System.Xml;
using System.IO;

using System.Globalization;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items
{
	/// <summary>
	/// Summary description for Level.
	/// </summary>
	[Serializable]
	public class Level:Element,ICloneable
	{
        #region Fields
        private string _FontName;
        /// <summary>
        /// Indent step per level; the default gives 720, 1440 and 2160 for indexes 0, 1 and 2.
        /// </summary>
        private int _NumberingIndentionFactor = 720;
        private BulletType _Type;
        private LevelText _LevelTextprop;
        private int _Index;
        private RestartCount _RestartCountprop;
        private Start _Startprop = new Start();
        private LevelJustify _Justify = new LevelJustify();
        private ParagraphProperties pPr = new ParagraphProperties();
        private RunProperties rPr = new RunProperties();
        #endregion

        #region Contructors
        
        public Level(int index, BulletsTypes bulletType):this()
		{	
			this._Index=index;
			this._Type = new BulletType(bulletType);
			// Non-bullet levels get numbered text: index 0 gives %1. and index 2 gives %3., while
			// bullet levels leave the level text null.
			if(this._Type.Value!=BulletsTypes.bullet)
			{
				_LevelTextprop = new LevelText(String.Format(CultureInfo.InvariantCulture,"%{0}.",this._Index+1));
			}
			// Indent equals the factor times (index + 1); for index 1 that is 720 * 2 = 1440.
			pPr.Indent=new Indentation(this.NumberingIndentionFactor * (index + 1));
		}
		/// <summary>
		/// The private constructor only fixes the tag; instances are created through the
		/// constructor that takes an index and a bullet type.
		/// </summary>
		private Level():base("w:lvl"){}
		#endregion

		#region Properties

		public int NumberingIndentionFactor
		{
			get { return _NumberingIndentionFactor;}
			// Setting the factor replaces the whole Indentation object, discarding any other
			// indent settings made on LevelParagraphProp.
			set 
			{ 
				_NumberingIndentionFactor = value;
				this.LevelParagraphProp.Indent=new Indentation(_NumberingIndentionFactor * (this._Index + 1));
			}
		}

		public string FontName
		{
			get { return _FontName; }
			// A new Font replaces TextRunFont before the name is set, so earlier settings on that
			// font object are dropped.
			set 
			{ 
				_FontName = value;
				rPr.Fonts.TextRunFont = new Font();
				rPr.Fonts.AsciiFont =value;
			}
		}

		public BulletType Type
		{
			get { return _Type; }
			set { _Type = value; }
		}
		
		public LevelText LevelTextprop
		{
			get {return _LevelTextprop;}
			set {_LevelTextprop=value;}
		}
		
		/// <summary>
		/// Read-only: fixed by the constructor and written out as w:ilvl.
		/// </summary>
		public int Index
		{
			get { return _Index;}
		}
		
		public RestartCount RestartCountprop
		{
			get { return _RestartCountprop; } 
			set { _RestartCountprop = value;}
		}

		public Start Startprop
		{
			get { return _Startprop;}
			set { _Startprop=value;}
		}
		
		public LevelJustify Justify
		{
			get { return _Justify;}
			set { _Justify=value;}
		}
		public ParagraphProperties LevelParagraphProp
		{
			get {return pPr;}
			set {pPr=value;}
		}
		
		public RunProperties LevelRunProp
		{
			get {return rPr;}
			set {rPr=value;}
		}
        #endregion

        #region methods
        /// <summary>
        /// Generates Level Node
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);

            // Startprop, Justify and both property sets start non-null and are generated without
            // checks, so none of them may be set to null.
            Startprop.Generate(node);

            // Optional parts are skipped when null, and the order of these calls is the order of
            // the children in the output.
            if (_Type != null)
            {
                _Type.Generate(node);
            }
            if (RestartCountprop != null)
            {
                RestartCountprop.Generate(node);
            }
            if (_LevelTextprop != null)
            {
                _LevelTextprop.Generate(node);
            }

            Justify.Generate(node);

            LevelParagraphProp.Generate(node);
            rPr.Generate(node);

            // Add Attributes
            XmlUtility.AddAttributeToNode(node, "w:ilvl", _Index.ToString(CultureInfo.InvariantCulture));

            return node;
        }

        //This method is used to create deep copy of this object
        public Object Clone()
        {
            // DeepCloner copies the whole object graph.
            return this.DeepClone();
        }
        #endregion
	}
}
