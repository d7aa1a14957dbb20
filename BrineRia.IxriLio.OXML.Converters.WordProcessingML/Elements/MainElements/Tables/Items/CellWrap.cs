using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;



namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
	/// <summary>
	/// Specifies that the text of the parent cell shall not be wrapped such that it extends onto multiple lines in an arbitrary location (e.g. within the middle of a word in the particular parent language).
	/// </summary>
	public class CellWrap:Element
    {
		#region Fields
		/// <summary>
		/// With no value, Generate writes nothing and returns null. Reading Value first throws
		/// InvalidOperationException.
		/// </summary>
		private byte? _val;
		#endregion		

		#region Constructor
		public CellWrap():base("w:noWrap")
		{}
		#endregion

		#region Properties
		public byte Value
		{
			get { return _val.Value; }
			set { _val = value; }
		}
		#endregion

		#region Methods
		public override XmlNode Generate(XmlNode parent)
		{
			XmlNode node=null;
			if (_val.HasValue)
			{
				node=base.Generate(parent);
				// The byte is written as a decimal string with invariant culture.
				XmlUtility.AddAttributeToNode(node,"w:val", _val.Value.ToString(CultureInfo.InvariantCulture));
			}
			return node;
		}	
		#endregion
	}
}
