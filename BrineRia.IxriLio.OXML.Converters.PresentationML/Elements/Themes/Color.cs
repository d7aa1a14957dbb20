/*
 * Base for color elements that write their value as a val attribute and can carry an alpha child.
 * The tag is empty here, so each subclass sets its own, as SystemColor does with a:sysClr.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public abstract class Color : Element, IColorType
    {
        private string _Value;

        Alpha _Alpha;

        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        #region Public Constructors

        public Color() : base("") { }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the Alpha value for the Color
        /// </summary>
        public Alpha Alpha
        {
            get { return _Alpha; }
            set { _Alpha = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// To tell the Color Object to Generate the DOM of itself
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode thisNode = base.Generate(parent);
            // val is added before the alpha child, whatever Value holds.
            XmlUtility.AddAttributeToNode(thisNode, "val", _Value);
            if (_Alpha != null)
            {
                _Alpha.Generate(thisNode);
            }
            
            return thisNode;
        }
        #endregion
    }

    public class SystemColor : Color
    {
        #region Public Constructors

        /// <summary>
        /// The tag is set after the base constructor, replacing the empty one it received.
        /// </summary>
        public SystemColor() : base() { this._tagName = "a:sysClr"; }
        public SystemColor(string value) : this() { this.Value = value; }
        public SystemColor(string value, int alphaValue) : this() 
        { 
            this.Value = value;
            // The alpha integer is passed as its decimal text, so 50000 becomes "50000".
            this.Alpha = new Alpha(alphaValue.ToString());
        }
        #endregion

    }
}
