/*
 * Writes the slide layout id list. The container node is always created, then each layout id is
 * written inside it in list order. An empty list gives an empty container.
 */
using System.Collections.Generic;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class LayoutsList : Element
    {
        private List<LayoutId> _Layouts = new List<LayoutId>();

        public LayoutsList()
            : base( "p:sldLayoutIdLst" )
        {
            
        }

        public List<LayoutId> Layouts { get { return _Layouts; } }

        public override XmlNode Generate( XmlNode parent )
        {
            XmlNode _node = base.Generate( parent );

            foreach (LayoutId li in _Layouts )
                li.Generate( _node );

            return _node;
        }
    }
}
