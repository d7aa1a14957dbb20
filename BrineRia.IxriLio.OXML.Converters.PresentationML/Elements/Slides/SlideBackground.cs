/*
 * Writes a slide's p:bg element by creating it under the parent and delegating all of its content
 * to a BackgroundProperties object. The master slide builds a default instance of this class when
 * none was set.
 */
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    #region SlideBackground class
    /// <summary>
    /// Specifies the background formatting information for this slide.
    /// </summary>
    /// <remarks>
    /// This element specifies the background formatting definition for 
    /// this slide. This element contains a collection of flag elements 
    /// defining certain specific background fills, and if none of the 
    /// elements of this type are contained, then the background can have 
    /// a color fill specified by referring to the associated slide master’s 
    /// background color or can refer to a theme background fill specified 
    /// for this slide.   
    /// </remarks>
    public class SlideBackground : Element
    {
        #region Variables
        /// <summary>
        /// Must be assigned before Generate is called, because Generate uses it without a null
        /// check.
        /// </summary>
        private BackgroundProperties _Properties;
        #endregion

        #region Properties
        /// <summary>
        /// Gets/Sets background appearance properties for this slide.
        /// </summary>
        /// <remarks>
        /// This element specifies the background fill formatting to be used 
        /// for this slide. If the fill definition is not contained within 
        /// this element, then the background fill formatting is drawn from 
        /// the slide master, based on the setting of the slide’s follow color 
        /// scheme property.
        /// </remarks>
        public BackgroundProperties Properties { get { return _Properties; } set { _Properties = value; } }

        #endregion
        #region Constructors
        /// <summary>
        /// Only sets the tag; Properties stays null until it is assigned.
        /// </summary>
        public SlideBackground()
            : base("p:bg")
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Generates the xml representation of this slide background in presentation
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // create the main node
            XmlNode mainNode = base.Generate(parent);

            // generate child objects
            _Properties.Generate(mainNode);

            // The background has no data of its own, so the properties' output, such as the solid
            // bg1 fill a master adds by default, is the element's only content.
            return mainNode;
        }

        #endregion
    }
    #endregion
}
