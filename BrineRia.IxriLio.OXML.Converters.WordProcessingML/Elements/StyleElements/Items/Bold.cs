using System;

using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
	/// <summary>
	/// Summary description for Bold.
	/// </summary>
	public class Bold: Element
	{
		/// <summary>
		/// Null means no value was set. Generate then writes nothing and returns null.
		/// </summary>
		private Nullable<Boolean> _Value;

		#region Contructors

		/// <summary>
		/// Default contructor. Initializes a new instance with defaults values.
		/// </summary>
		public Bold()
			: base("w:b")
		{
		}

		/// <summary>
		/// Initializes a new instance with the specified parameter (-val-).
		/// </summary>
		public Bold(Boolean val)
			: base("w:b")
		{
			this._Value = val;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the activation state of bold text.
		/// </summary>
		public Boolean Value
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
				// Boolean.ToString gives "True" or "False". Lower-casing it with the invariant
				// culture yields the "true" or "false" that w:val expects.
				XmlUtility.AddAttributeToNode(element, "w:val", this.Value.ToString().ToLower(CultureInfo.InvariantCulture));
			}

			return element;
		}

		#endregion
	}
}
