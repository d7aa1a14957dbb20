/*
 * Builds a VML v:shapetype element carrying an id taken from PackageUtility at construction, fixed
 * coordsize, o:spt and path attributes, and v:stroke and v:path children. Generate writes this
 * markup only once per instance and returns null on every later call.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// Represent ShapeType element
    /// </summary>
    public class ShapeType : Element
    {
        private string _Id;
        /// <summary>
        /// Set at the end of the first Generate; it keeps a second copy of the same shape type from
        /// being written.
        /// </summary>
        private bool _AlreadySerialized = false;

        public string Id
        {
            get { return _Id; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ShapeType()
            : base("v:shapetype")
        {
            // The id is fixed here, so every reference to this instance sees the same value.
            _Id = PackageUtility.GenerateShapeTypeId();
        }

        public override XmlNode Generate(XmlNode parent)
        {
            if (_AlreadySerialized)
            {
                return null;
            }

            XmlNode xnShapeType = base.Generate(parent);

            XmlUtility.AddAttributeToNode(xnShapeType, "id", _Id);
            XmlUtility.AddAttributeToNode(xnShapeType, "coordsize", "21600,21600");
            XmlUtility.AddAttributeToNode(xnShapeType, "o:spt", "202");
            XmlUtility.AddAttributeToNode(xnShapeType, "path", "m,l,21600r21600,l21600,xe");

            XmlNode xnStroke = XmlUtility.AddChildToNode(xnShapeType, "v:stroke");
            XmlUtility.AddAttributeToNode(xnStroke, "joinstyle", "miter");

            XmlNode xnPath = XmlUtility.AddChildToNode(xnShapeType, "v:path");
            XmlUtility.AddAttributeToNode(xnPath, "gradientshapeok", "t");
            XmlUtility.AddAttributeToNode(xnPath, "o:connecttype", "rect");

            _AlreadySerialized = true;

            return xnShapeType;
        }
    }
}
