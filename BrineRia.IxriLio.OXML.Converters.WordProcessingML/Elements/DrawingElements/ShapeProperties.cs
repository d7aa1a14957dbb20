#region Using Directives

using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// The shape properties of a picture.
    /// </summary>
    public class ShapeProperties : Element
    {
        private TwoDTransform _TwoDTransform;
        private PresetGeometry _PresetGeometry;
        private CustomGeometry _CustomGeometry;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ShapeProperties"/> class.
        /// </summary>
        public ShapeProperties()
            : base("pic:spPr")
        {
        }

        /// <summary>
        /// Gets or sets the 2D transform.
        /// </summary>
        public TwoDTransform TwoDTransform
        {
            get { return _TwoDTransform; }
            set { _TwoDTransform = value; }
        }

        /// <summary>
        /// Gets or sets the preset geometry.
        /// </summary>
        public PresetGeometry PresetGeometry
        {
            get { return _PresetGeometry; }
            set { _PresetGeometry = value; }
        }

        /// <summary>
        /// Gets or sets the custom geometry.
        /// </summary>
        public CustomGeometry CustomGeometry
        {
            get { return _CustomGeometry; }
            set { _CustomGeometry = value; }
        }



        #region Element Members

        /// <summary>
        /// Generates the XML node of this element under the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>
        /// XmlNode
        /// </returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;

            // Written only when a transform, preset geometry or custom geometry is set; otherwise
            // null is returned and nothing is appended.
            if ((_TwoDTransform != null) || (_PresetGeometry != null) || (_CustomGeometry != null))
            {
                node = base.Generate(parent);

                // Children are appended as transform, preset geometry, custom geometry, in the
                // order of the calls below. Reordering them changes the output.
                if (_TwoDTransform != null)
                {
                    _TwoDTransform.Generate(node);
                }

                if (_PresetGeometry != null)
                {
                    _PresetGeometry.Generate(node);
                }

                if (_CustomGeometry != null)
                {
                    _CustomGeometry.Generate(node);
                }
            }
            return node;
        }

        #endregion //Element Members
    }
}
