/*
 * Builds the p:nvGrpSpPr element for a group shape from three child property objects. The children
 * are created together with this object and can't be replaced; callers change them through the
 * read-only properties. Generate writes this element under the given parent and then has each
 * child write itself inside it.
 */
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class NonVisualGroupShapeProperties : Element
    {
        NonVisualGroupShapeDrawingProperties _NVGroupShapeDrawingProperties = new NonVisualGroupShapeDrawingProperties();
        NonVisualProperties _NVProperties = new NonVisualProperties();
        NonVisualDrawingProperties _NVDrawingProperties = new NonVisualDrawingProperties();
        public NonVisualGroupShapeProperties() : base("p:nvGrpSpPr") { }

        #region Public Properties
        public NonVisualGroupShapeDrawingProperties NVGroupShapeDrawingProperties
        {
            get { return _NVGroupShapeDrawingProperties; }
        }
        public NonVisualProperties NVProperties
        {
            get { return _NVProperties; }
        }
        public NonVisualDrawingProperties NVDrawingProperties
        {
            get { return _NVDrawingProperties; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// To tell the Non Visual Group Shape Properties to create the DOM of itself
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode thisNode = base.Generate(parent);

            // Children are written in a fixed order: drawing properties, then group-shape drawing
            // properties, then the general non-visual properties.
            _NVDrawingProperties.Generate(thisNode);
            _NVGroupShapeDrawingProperties.Generate(thisNode);
            _NVProperties.Generate(thisNode);
            return thisNode;
        }

        #endregion
    }
}
