#region Using Directives

using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;
using System.Globalization;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// the parent tag of NonVisualPicDrawingProperties is &lt;nvPicPr>:
    /// <code>
    ///     &lt;pic:nvPicPr>
    ///         &lt;pic:cNvPicPr/>
    ///     &lt;/pic:nvPicPr>
    /// </code>
    /// </summary>
    public class NonVisualPicDrawingProperties : Element
    {
        Nullable<bool> _PreferRelativeResize;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:NonVisualPicDrawingProperties"/> class.
        /// </summary>
        public NonVisualPicDrawingProperties()
            : base("pic:cNvPicPr")
        {
            // Defaults to false, so the element is written with preferRelativeResize set to false
            // unless the property is set to null.
            _PreferRelativeResize = false;
        }

        /// <summary>
        /// Gets or sets whether resizing keeps the original proportions.
        /// </summary>
        /// <value>The prefer relative resize flag.</value>
        public Nullable<bool> PreferRelativeResize
        {
            get { return _PreferRelativeResize; }
            set { _PreferRelativeResize = value; }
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

            // Setting PreferRelativeResize to null leaves the element out and returns null.
            if (_PreferRelativeResize.HasValue)
            {
                node = base.Generate(parent);
                if (_PreferRelativeResize.HasValue)
                {
                    // Nullable ToString gives True or False, lowercased to the true or false that
                    // the XML expects.
                    XmlUtility.AddAttributeToNode(node, "preferRelativeResize", _PreferRelativeResize.ToString().ToLower(CultureInfo.InvariantCulture));
                }
            }

            return node;
        }

        #endregion //Element Members
    }
}
