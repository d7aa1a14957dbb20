/*
 * Writes an a:effectStyle element with up to three optional children: the effect list, the 3D
 * scene properties and the 3D shape properties, in that order. If none of the three is set,
 * nothing is appended to the parent and Generate returns null. Callers must therefore allow a null
 * result.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    /// <summary>
    /// Represents the &lt;a:effectStyle&gt; element of the OOXML markup.
    /// Contains the <see cref="EffectList"/>, <see cref="ThreeDSceneProperties"/>, and <see cref="ThreeDShapeProperties"/> elements.
    /// </summary>
    public class EffectStyle : Element
    {
        #region member variables
        /// <summary>
        /// All three children start unset, so a freshly constructed style writes nothing.
        /// </summary>
        private EffectList _EffectList = null;
        private ThreeDSceneProperties _ThreeDScenceProperties = null;
        private ThreeDShapeProperties _ThreeDShapeProperties = null;
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets the <see cref="EffectList"/> OOXML element
        /// of the effect style.
        /// </summary>
        public EffectList EffectList
        {
            get { return this._EffectList; }
            set { this._EffectList = value; }
        }
        /// <summary>
        /// Gets or sets the <see cref="ThreeDSceneProperties"/> OOXML element
        /// of the effect style/theme.
        /// </summary>
        public ThreeDSceneProperties ThreeDScenceProperties
        {
            get { return this._ThreeDScenceProperties; }
            set { this._ThreeDScenceProperties = value; }
        }
        /// <summary>
        /// Gets or sets the <see cref="ThreeDShapeProperties"/> OOXML element
        /// of the effect style/theme.
        /// </summary>
        public ThreeDShapeProperties ThreeDShapeProperties
        {
            get { return this._ThreeDShapeProperties; }
            set { this._ThreeDShapeProperties= value; }
        }
        #endregion
        #region methods
        /// <summary>
        /// Constructs an <see cref="EffectStyle"/> that represents 
        /// the &lt;a:effectStyle&gt; element of the OOXML markup.
        /// </summary>
        public EffectStyle() : base("a:effectStyle")
        {
        }
        /// <summary>
        /// Generates the OOXML element and all child elements.
        /// </summary>
        /// <param name="parent">the XML node to which this element will be appended</param>
        /// <returns>the <see cref="XmlNode"/> containing the root of the OOXML element that was generated</returns>
        override public XmlNode Generate(XmlNode parent)
        {
            // Stays null when every child is unset, and is then returned as is.
            XmlNode node = null;
            // The element itself is created only when at least one child exists, so an empty
            // effectStyle is never appended.
            if (this._EffectList != null || this._ThreeDScenceProperties != null || this._ThreeDShapeProperties != null)
            {
                node = base.Generate(parent);
                if (this._EffectList != null)
                {
                    // The order of these three blocks fixes the child order: effect list, then
                    // scene, then shape.
                    this._EffectList.Generate(node);
                }

                if (this._ThreeDScenceProperties != null)
                {
                    this._ThreeDScenceProperties.Generate(node);
                }

                if (this._ThreeDShapeProperties != null)
                {
                    this._ThreeDShapeProperties.Generate(node);
                }
            }
            return node;
        }
        #endregion
    }
}
