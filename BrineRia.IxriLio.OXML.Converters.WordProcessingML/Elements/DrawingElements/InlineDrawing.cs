#region Using Directives

using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// the parent tag of InlineDrawing is &lt;run>:
    /// <code>
    ///     &lt;w:r>
    ///         &lt;w:drawing>
    ///             &lt;wp:inline>
    ///             &lt;/wp:inline>
    ///         &lt;/w:drawing>
    ///     &lt;/w:r>
    /// </code>
    /// </summary>
    public class InlineDrawing : Element
    {
        private Extent _Extent;
        private DrawingObjectProperties _DrawingObjectProperties;
        private Graphic _Graphic;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:InlineDrawing"/> class.
        /// </summary>
        public InlineDrawing()
            : base("wp:inline")
        {
        }

        /// <summary>
        /// Gets or sets the extent.
        /// </summary>
        public Extent Extent
        {
            get { return _Extent; }
            set { _Extent = value; }
        }

        /// <summary>
        /// Gets or sets the drawing object properties.
        /// </summary>
        public DrawingObjectProperties DrawingObjectProperties
        {
            get { return _DrawingObjectProperties; }
            set { _DrawingObjectProperties = value; }
        }

        /// <summary>
        /// Gets or sets the graphic.
        /// </summary>
        public Graphic Graphic
        {
            get { return _Graphic; }
            set { _Graphic = value; }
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

            // With no child set, nothing is appended and null is returned.
            if ((_Extent != null) || (_DrawingObjectProperties != null) || (_Graphic != null))
            {
                node = base.Generate(parent);

                // Children go out as extent, docPr, graphic, in the order of these calls.
                // wp:inline expects extent before docPr and graphic, so this order must be kept.
                if (_Extent != null)
                {
                    _Extent.Generate(node);
                }

                if (_DrawingObjectProperties != null)
                {
                    _DrawingObjectProperties.Generate(node);
                }

                if (_Graphic != null)
                {
                    _Graphic.Generate(node);
                }

            }

            return node;
        }

        #endregion //Element Members
    }
}
