/*
 * Emits an a:graphicData element holding a PictureDrawing, tagged with a uri attribute taken from
 * Constants.Namespaces.PictureDrawingNamespace.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class GraphicData : Element
    {
        private PictureDrawing _PictureDrawing;

        public GraphicData()
            : base("a:graphicData")
        { }

        public PictureDrawing PictureDrawing
        {
            get { return _PictureDrawing; }
            set { _PictureDrawing = value; }
        }

        /// <summary>
        /// Without a PictureDrawing this returns null and writes nothing. The uri attribute is
        /// added only when the node exists, after the picture content has been generated into it.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode graphicDataNode = null;
            if (_PictureDrawing != null)
            {
                graphicDataNode = base.Generate(parent);                
                _PictureDrawing.Generate(graphicDataNode);

                XmlUtility.AddAttributeToNode(graphicDataNode, "uri", Constants.Namespaces.PictureDrawingNamespace);
            }
            return graphicDataNode;
        }
    }
}
