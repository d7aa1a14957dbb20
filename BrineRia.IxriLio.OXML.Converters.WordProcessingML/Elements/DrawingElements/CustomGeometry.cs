using System.Collections.ObjectModel;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// A custom shape, "a:custGeom": empty adjust value, guide, handle and connection site lists,
    /// a text rectangle over the whole shape, then the paths in a:pathLst in the order added.
    /// </summary>
    public class CustomGeometry : Element
    {
        private Collection<ShapePath> _Paths = new Collection<ShapePath>();

        public CustomGeometry()
            : base("a:custGeom")
        {
        }

        public void AddShapePath(ShapePath path)
        {
            _Paths.Add(path);
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            new ShapeAdjustValues().Generate(node);
            new ShapeGuides().Generate(node);
            new ShapeAdjustHandles().Generate(node);
            new ShapeConnectionSites().Generate(node);

            XmlNode rect = XmlUtility.AddChildToNode(node, "a:rect");
            XmlUtility.AddAttributeToNode(rect, "l", "l");
            XmlUtility.AddAttributeToNode(rect, "t", "t");
            XmlUtility.AddAttributeToNode(rect, "r", "r");
            XmlUtility.AddAttributeToNode(rect, "b", "b");

            XmlNode pathList = XmlUtility.AddChildToNode(node, "a:pathLst");
            foreach (ShapePath path in _Paths)
            {
                path.Generate(pathList);
            }
            return node;
        }
    }
}
