using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// The xdr:cNvPicPr element of a picture in a drawing.
    /// </summary>
    public class NonVisualPicDrawingProperties : Element
    {
        #region Fields (3)

        private bool? _PreferRelativeResize;


        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="NonVisualPicDrawingProperties" /> class.
        /// </summary>
        public NonVisualPicDrawingProperties()
            : base("xdr:cNvPicPr")
        {
            // Because the value defaults to false, the getter never throws and
            // preferRelativeResize="false" is written unless it is changed.
            _PreferRelativeResize = false;
        }

        #endregion Constructors

        #region Properties (5)

        /// <summary>
        /// Gets or sets whether relative resize is preferred.
        /// </summary>
        /// <value><c>true</c> if relative resize is preferred.</value>
        public bool PreferRelativeResize
        {
            get { return _PreferRelativeResize.Value; }
            set { _PreferRelativeResize = value; }
        }


        #endregion Properties

        #region Methods (2)

        /// <summary>
        /// Generates the XML node for Properties element.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;

            // The element is always written, whatever the property holds.
            node = base.Generate(parent);

            if (_PreferRelativeResize.HasValue && _PreferRelativeResize.HasValue)
            {
                // Lowercased so the attribute reads "true" or "false" instead of "True" or
                // "False".
                XmlUtility.AddAttributeToNode(node, "preferRelativeResize", _PreferRelativeResize.ToString().ToLower());
            }

            return node;

        }
        #endregion Methods
    }
}
