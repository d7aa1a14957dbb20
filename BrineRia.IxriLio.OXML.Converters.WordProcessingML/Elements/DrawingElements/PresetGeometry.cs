using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// Define shape type and avList
    /// </summary>
    public class PresetGeometry : Element
    {
        
        private ShapeAdjustValues _ShapeAdjustValues;
        /// <summary>
        /// Initializes a new instance of the <see cref="T:PresetGeometry"/> class.
        /// </summary>
        public PresetGeometry(): base("a:prstGeom")
        {
            // Each instance starts with an empty ShapeAdjustValues, so its child is written under
            // prstGeom unless the property is set to null.
            _ShapeAdjustValues=new ShapeAdjustValues();
        }

        /// <summary>
        /// Gets or sets shape adjust values
        /// </summary>
        public ShapeAdjustValues ShapeAdjustValues
        {
            get
            {
                return _ShapeAdjustValues;
            }
            set
            {
                _ShapeAdjustValues = value;
            }
        }

        /// <summary>
        /// Generate Preset geometry element
        /// </summary>
        /// <param name="parent">The parent node for this element</param>
        /// <returns>
        /// The generated Xml node
        /// </returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode prstGeomNode = base.Generate(parent);
            // The preset is always "rect"; only the adjust values can vary between instances.
            XmlUtility.AddAttributeToNode(prstGeomNode, "prst", "rect");
            if(_ShapeAdjustValues != null)
            {
                _ShapeAdjustValues.Generate(prstGeomNode);
            }
            return prstGeomNode;
        }
    }
}
