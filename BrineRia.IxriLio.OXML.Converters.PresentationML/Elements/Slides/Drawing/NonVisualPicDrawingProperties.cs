/*
 * Writes a picture's p:cNvPicPr element, adding the preferRelativeResize attribute only when that
 * flag was set.
 */
using System;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing
{
    #region NonVisualPicDrawingProperties
    public class NonVisualPicDrawingProperties : Element
    {
        #region Variables
        /// <summary>
        /// Null means the flag is unset, so the attribute is left out rather than written as false.
        /// </summary>
        bool? _PreferRelativeResize;
        #endregion

        #region Properties
        public bool PreferRelativeResize
        {
            // Reading the flag before it is set throws InvalidOperationException, because the
            // getter returns the nullable's Value.
            get { return _PreferRelativeResize.Value; }
            set { _PreferRelativeResize = value; }
        }
        #endregion


        #region Constructors
        public NonVisualPicDrawingProperties() : base("p:cNvPicPr")
        {
            
        }
        #endregion

        #region Methods

        /// <summary>
        /// Generates/serializes the xml for pic drawing properties inside ppt slide
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override System.Xml.XmlNode Generate(System.Xml.XmlNode parent)
        {
            System.Xml.XmlNode mainNode = base.Generate(parent);

            if (_PreferRelativeResize != null && _PreferRelativeResize.HasValue)
            {
                // ToString on a nullable bool gives True or False; lowering it produces the true
                // or false text used for XML booleans.
                XmlUtility.AddAttributeToNode(mainNode, "preferRelativeResize", _PreferRelativeResize.ToString().ToLower());
            }
            
            return mainNode;
        }
        #endregion

    }

    #endregion
}
