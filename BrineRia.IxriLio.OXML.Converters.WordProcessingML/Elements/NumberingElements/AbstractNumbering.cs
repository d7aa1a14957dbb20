/*
 * Base for numbering definitions. It writes a w:abstractNum node that holds the optional
 * multilevel setting and each Level in collection order, and tags it with an id taken at
 * construction. Subclasses fill Levels and call GenerateAbstarctNode to emit the node.
 */
using System.Xml;
using System.Collections.ObjectModel;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements
{
	/// <summary>
	/// provides numbering definition for numbering
	/// </summary>
	public class AbstractNumbering:Element
	{
		#region Fields
		private string _Id;
		private MultiLevel _MultiLevelprop;
		private Collection<Level> _Levels= new Collection<Level>();
		#endregion
		
		#region Protected Ctors
		protected AbstractNumbering():base("w:abstractNum")
		{			
			// The id is fixed at construction, and nothing here lets it change afterwards.
			_Id=PackageUtility.GenerateAbstractId();
		}
		#endregion
		
		#region Protected /Public Properties
		protected string AbstractId
		{
			get {return _Id;}
		}
        public Collection<Level> Levels
		{
			get {return  _Levels;}
		}
		public MultiLevel MultiLevelprop
		{
			get {return _MultiLevelprop;}
			set {_MultiLevelprop=value;}
		}
		
		#endregion
		
		#region Public Methods		
		/// <summary>
		/// Generats Abstarct Node
		/// </summary>
		/// <param name="parent"></param>
		/// <returns></returns>
		protected XmlNode GenerateAbstarctNode(XmlNode parent)
		{			
			// Generate creates the bare element. The children then follow in a fixed order: the
			// multilevel setting first, then the levels.
			XmlNode node= Generate(parent);
			
			if(_MultiLevelprop!=null)
			{
				_MultiLevelprop.Generate(node);
			}
			foreach(Level l in _Levels)
			{
				l.Generate(node);
			}
			// Add Attributes
			XmlUtility.AddAttributeToNode(node,"w:abstractNumId",_Id);			
			return node;
		}
		#endregion
	}
}
