/*
 * Writes an a:prstGeom element that names one preset shape in its prst attribute and holds the
 * shape's adjust values as a child. The adjust values object exists from construction. The preset
 * shape stays unset until it is given through the constructor or the property.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class PresetGeometry : Element
    {
        #region Private Fields

        PresetShapeType? _PresetShape;
        ShapeAdjustValues _ShapeAdjustValues = new ShapeAdjustValues();

        #endregion

        #region Public Constructors

        public PresetGeometry() : base("a:prstGeom") { }
        public PresetGeometry(PresetShapeType shapeType) : this() { _PresetShape = shapeType; }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the properties defining to shape adjust values for the given geometry
        /// </summary>
        public ShapeAdjustValues ShapeAdjustValues
        {
            get { return _ShapeAdjustValues; }
            set { _ShapeAdjustValues = value; }
        }
        /// <summary>
        /// Gets the preset shape type that is used for this shape
        /// </summary>
        public PresetShapeType PresetShape
        {
            // Reading this before a shape type is assigned throws InvalidOperationException,
            // because the nullable has no value.
            get { return _PresetShape.Value; }
            set { _PresetShape = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// To tell the Preset geometry to create the DOM of itself
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode thisNode = base.Generate(parent);

            //To tell the ShapeAdjustValues to generate the DOM
            if (_ShapeAdjustValues != null)
            {
                // Adjust values are skipped only when the property was set to null; the default
                // instance is always written.
                _ShapeAdjustValues.Generate(thisNode);
            }

            //Does this node have A Geometry Type
            if (_PresetShape != null)
            {
                // The attribute text is the enum member's name as ToString gives it, so a member
                // named rect would become prst="rect".
                XmlUtility.AddAttributeToNode(thisNode, "prst",_PresetShape.ToString());
            }

            return thisNode;
        }

        #endregion
    }
}
