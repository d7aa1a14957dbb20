/*
 * Writes the non-visual properties block of a connector shape as p:nvCxnSpPr. The block holds up
 * to three optional child objects, each of which writes itself under the element. ConnectionShape
 * writes this block first among its children.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    /// <summary>
    /// Represents non-visual properties for a connection shape
    /// </summary>
    public class NonVisualConnectorShapeProp : Element
    {
        #region Private Fields

        /// <summary>
        /// All three children start as null, and only the ones assigned are written.
        /// </summary>
        private NonVisualDrawingProperties _NonVisualDrawingProperties;
        private NonVisualConnectorShapeDrawingProp _NonVisualConnectorShapeDrawingProp;
        private NonVisualProperties _NonVisualProperties;

        #endregion

        #region Constructors

        /// <summary>
        /// Represents non-visual properties for a connection shape
        /// </summary>
        public NonVisualConnectorShapeProp()
            : base("p:nvCxnSpPr")
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets/Sets non-visual drawing properties
        /// </summary>
        public NonVisualDrawingProperties NonVisualDrawingProperties
        {
            get { return _NonVisualDrawingProperties; }
            set { _NonVisualDrawingProperties = value; }
        }

        /// <summary>
        /// non-visual properties for connection shape
        /// </summary>
        public NonVisualConnectorShapeDrawingProp NonVisualConnectorShapeDrawingProp
        {
            get { return _NonVisualConnectorShapeDrawingProp; }
            set { _NonVisualConnectorShapeDrawingProp = value; }
        }

        /// <summary>
        /// Gets/Sets non-visual properties
        /// </summary>
        public NonVisualProperties NonVisualProperties
        {
            get { return _NonVisualProperties; }
            set { _NonVisualProperties = value; }
        } 

        #endregion

        #region Public Methods

        /// <summary>
        /// Generates/serializes the xml representation of this object.
        /// </summary>
        /// <param name="parent">The parent xml node.</param>
        /// <returns>Returns the xml node representing of this object.</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // The base class creates the element under parent before any child is appended, so the
            // children land inside it.
            XmlNode mainNode = base.Generate(parent);

            // Each child is written only when set, in a fixed order: drawing properties, connector
            // drawing properties, then general non-visual properties. With all three null, the
            // result is an empty p:nvCxnSpPr element.
            if (_NonVisualDrawingProperties != null || _NonVisualConnectorShapeDrawingProp != null || _NonVisualProperties != null)
            {
                if (_NonVisualDrawingProperties != null) _NonVisualDrawingProperties.Generate(mainNode);
                if (_NonVisualConnectorShapeDrawingProp != null) _NonVisualConnectorShapeDrawingProp.Generate(mainNode);
                if (_NonVisualProperties != null) _NonVisualProperties.Generate(mainNode);

            }
            // Returns the container even when it has no children.
            return mainNode;
        } 

        #endregion
    }

}
