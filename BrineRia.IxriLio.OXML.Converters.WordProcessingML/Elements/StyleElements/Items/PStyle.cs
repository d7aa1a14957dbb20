/*
 * Writes a w:pStyle element whose w:val is the paragraph style id held in Value.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Summary description for PStyle.
    /// </summary>
    public class PStyle:Element
    {
		#region Private Fields
		private string _Value;
		#endregion
		
		#region Public Constructor
		public PStyle():base("w:pStyle"){}
		public PStyle(string val):base("w:pStyle")
		{
			_Value = val;
		} 
		#endregion
		#region Public Properties
		public string Value 
		{ 
			set{ _Value = value;}
			get { return _Value;} 
		}
		#endregion

		#region Overloaded/SubGenerate
		/// <summary>
		/// Generates <w:pStyle><\w:pStyle> Element
		/// </summary>
		/// <param name="parent"></param>
		/// <returns></returns>
		public override XmlNode Generate(XmlNode parent)
		{
			XmlNode node = null;			
			// A null or empty value creates no node and returns null, so the paragraph carries no
			// style reference.
			if (! string.IsNullOrEmpty (_Value))
			{
				node=base.Generate(parent);
				XmlUtility.AddAttributeToNode(node, "w:val", Value);
			}		
			return node;
		}
		#endregion	
    }
}
