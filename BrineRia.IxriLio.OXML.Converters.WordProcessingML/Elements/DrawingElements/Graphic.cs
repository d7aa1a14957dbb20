/*
 * Wraps a GraphicData in an a:graphic element; nothing is emitted without one.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class Graphic : Element
    {
        private GraphicData _GraphicData;

        public Graphic()
            : base("a:graphic")
        { }

        public GraphicData GraphicData
        {
            get { return _GraphicData; }
            set { _GraphicData = value; }
        }

        /// <summary>
        /// Returns null and creates no node when GraphicData is unset; otherwise the graphic node
        /// is made first so the data node can be generated inside it.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode graphicNode = null;
            if (_GraphicData != null)
            {
                graphicNode = base.Generate(parent);
                _GraphicData.Generate(graphicNode);
            }
            return graphicNode;
        }
    }
}
