/*
 * Writes an a:effectLst element that holds at most one outer shadow.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class EffectList : Element
    {
        OuterShadow _OuterShadow;

        #region Constructors

        public EffectList() : base("a:effectLst") { }

        #endregion 

        #region Public Properties

        /// <summary>
        /// Gets or sets the child element - OuterShadow - which will tell the renderer to render the shadow element for the shape
        /// </summary>
        public OuterShadow OuterShadow
        {
            get { return _OuterShadow; }
            set { _OuterShadow = value; }
        }

        #endregion

        #region Public Methods

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode thisNode = base.Generate(parent);
            // The shadow is optional, so a null OuterShadow gives an a:effectLst with no children
            // instead of an error.
            if (_OuterShadow != null)
            {
                _OuterShadow.Generate(thisNode);
            }

            return thisNode;
        }

        #endregion
    }


}
