/*
 * Writes a p:bgPr element whose single child is the fill chosen for the background, such as a
 * NoFill or another IFill element.
 */
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class BackgroundProperties : Element
    {
        #region Private Fields

        IFill _Fill;

        #endregion

        #region Public Constructors

        public BackgroundProperties() : base("p:bgPr") { }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the fill properties that are used for the background
        /// </summary>
        public IFill Fill
        {
            get { return _Fill; }
            set { _Fill = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// To tell the Background Properties to generate the DOM of itself
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode thisNode = base.Generate(parent);

            // Fill has no default, so it must be assigned before Generate; a null fill throws
            // NullReferenceException here.
            _Fill.Generate(thisNode);

            return thisNode;
        }

        #endregion
    }
}
