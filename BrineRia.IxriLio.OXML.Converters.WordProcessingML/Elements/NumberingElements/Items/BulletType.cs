using System;

using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items
{
	/// <summary>
	/// Summary description for BulletType.
	/// </summary>
	public class BulletType: Element
	{
		/// <summary>
		/// Null means no format was set. Generate then writes nothing and returns null.
		/// </summary>
		private Nullable<BulletsTypes> _Value;

		#region Contructors

		/// <summary>
		/// Default contructor.
		/// </summary>
		public BulletType()
			: base("w:numFmt")
		{
		}

		/// <summary>
		/// Initializes a new instance with the specified parameters.
		/// </summary>
		/// <param name="type">Bullet type.</param>
		public BulletType(BulletsTypes type)
			: this()
		{
			this._Value = type;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the bullet type.
		/// </summary>
		public BulletsTypes Value
		{
			// Reading Value before it was set throws InvalidOperationException, because the
			// backing Nullable has no value.
			get { return this._Value.Value; }
			set
			{
				this._Value = value;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Generates XML code corresponding to the durrent instance and iserts it in the parent XmlNode.
		/// </summary>
		/// <returns>Generated XmlNode, or null if no value is set.</returns>
		public override XmlNode Generate(XmlNode parent)
		{
			XmlNode element = null;

			if (this._Value.HasValue)
			{
				element = base.Generate(parent);

				// Each enum member maps to a w:numFmt value. The names can differ: katakana is
				// written as "aiueo" and asianNumber as "ideographDigital".
				switch (this._Value.Value)
				{
					case BulletsTypes.bullet:
						XmlUtility.AddAttributeToNode(element, "w:val", "bullet");
						break;
					case BulletsTypes.Decimal:
						XmlUtility.AddAttributeToNode(element, "w:val", "decimal");
						break;
					case BulletsTypes.lowerLetter:
						XmlUtility.AddAttributeToNode(element, "w:val", "lowerLetter");
						break;
					case BulletsTypes.lowerRoman:
						XmlUtility.AddAttributeToNode(element, "w:val", "lowerRoman");
						break;
					case BulletsTypes.upperLetter:
						XmlUtility.AddAttributeToNode(element, "w:val", "upperLetter");
						break;
					case BulletsTypes.upperRoman:
						XmlUtility.AddAttributeToNode(element, "w:val", "upperRoman");
						break;
					case BulletsTypes.katakana:
						XmlUtility.AddAttributeToNode(element, "w:val", "aiueo");
						break;
					case BulletsTypes.asianNumber:
						XmlUtility.AddAttributeToNode(element, "w:val", "ideographDigital");
						break;
				}
			}

			return element;
		}

		#endregion
	}
}
