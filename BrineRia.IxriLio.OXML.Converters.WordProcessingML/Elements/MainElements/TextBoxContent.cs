using System.Collections.ObjectModel;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Holds the paragraph and similar content of a text box, "w:txbxContent".
    /// </summary>
    public class TextBoxContent : Element
    {
        /// <summary>
        /// An Textbox object which is used to specify that ext box Content
        /// following <w:txbxContent> Paragraph ,Sdt
        /// </summary>
        public Collection<IContent> Contents
        {
            get { return _Contents; }
        }

        #region Fields
        private Collection<IContent> _Contents = new Collection<IContent>();
        #endregion


        #region Contructor
        public TextBoxContent():base("w:txbxContent")
		{}
		#endregion

		#region Overloaded/SubGenerate
		/// <summary>
		/// Generates Textbox
		/// </summary>
		/// <param name="parent"></param>
		/// <returns></returns>
		public override XmlNode Generate(XmlNode parent)
		{			
			// The element is written even when Contents is empty. Items are emitted in collection
			// order.
			XmlNode node=base.Generate(parent);
			for(int i=0;i<_Contents.Count;i++)
			{
				_Contents[i].Generate(node);
			}
			return node;
		}
		#endregion	
    }
}
