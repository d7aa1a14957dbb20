/*
 * Writes the xdr:spPr of a picture: the transform given at construction, when there is one, then a
 * preset rectangle geometry with an empty a:avLst.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// The xdr:spPr element of a picture: its transform and a rectangle geometry.
    /// </summary>
    public class ShapeProperties : Element
    {
        private TwoDTransform _TwoDTransform;

        public ShapeProperties(TwoDTransform twoDTransform)
            : base("xdr:spPr")
        {
            _TwoDTransform = twoDTransform;
        }

        public TwoDTransform TwoDTransform
        {
            get { return _TwoDTransform; }
            set { _TwoDTransform = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            // The transform goes first so that a:xfrm comes before a:prstGeom; with a null
            // transform only the geometry is written.
            if (_TwoDTransform != null) { _TwoDTransform.Generate(node); }
            // The preset is fixed to rect; this class offers no way to choose another shape.
            XmlNode geometry = XmlUtility.AddChildToNode(node, "a:prstGeom");
            XmlUtility.AddAttributeToNode(geometry, "prst", "rect");
            XmlUtility.AddChildToNode(geometry, "a:avLst");
            return node;
        }
    }
}
