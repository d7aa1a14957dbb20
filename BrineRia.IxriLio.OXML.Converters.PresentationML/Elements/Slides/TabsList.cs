/*
 * Holds the custom tab stops of a paragraph and writes them inside one a:tabLst node, one child
 * per tab in list order.
 */
using System.Collections.Generic;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
	/// <summary>
	/// a:tabLst (List of Custom Tab Stops)
	/// § 5.3.1.26
	/// </summary>
	public class TabsList : Element
	{
		/// <summary>
		/// List of Tabs
		/// </summary>
		public List<Tab> Tabs { get { return this._Tabs; } }
		private List<Tab> _Tabs = new List<Tab>();

		/// <summary>
		/// Tabs List Class Constructor
		/// </summary>
		public TabsList() : base("a:tabLst") {}

		/// <summary>
		/// Generate XML Node
		/// </summary>
		public override XmlNode Generate(XmlNode parent)
		{
			// An empty list writes nothing and returns null, so a paragraph without tabs gets no
			// a:tabLst element even though ParagraphProperties always calls this.
			if (this._Tabs.Count == 0) return null;
			var node = base.Generate( parent );
			foreach (var tab in this._Tabs) 
			{
				tab.Generate( node );
			}
			return node;
		}
	}
}
