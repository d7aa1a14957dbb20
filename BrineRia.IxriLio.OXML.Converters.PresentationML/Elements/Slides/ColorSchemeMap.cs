/*
 * Holds the twelve color-role mappings of a slide master and writes them as attributes of a
 * p:clrMap element. Each field stores the theme color that a role points to, and Generate turns
 * every field into its attribute through the enum member name. PresentationMLMasterSlide owns one
 * instance and calls Generate while building the master's XML, right after the common slide data.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class ColorSchemeMap : Element
    {
        #region Variables
        private ThemeColorReference _Accent1;
        /// <summary>
        /// The accent defaults point each role at the theme slot of the same name, and the
        /// hyperlink roles default to hlink and folHlink.
        /// </summary>
        private ThemeColorReference _Accent2 = ThemeColorReference.accent2;
        private ThemeColorReference _Accent3 = ThemeColorReference.accent3;
        private ThemeColorReference _Accent4 = ThemeColorReference.accent4;
        private ThemeColorReference _Accent5 = ThemeColorReference.accent5;
        private ThemeColorReference _Accent6 = ThemeColorReference.accent6;
        /// <summary>
        /// Background roles default to the light slots and text roles to the dark slots, so bg1
        /// maps to lt1 and tx1 maps to dk1.
        /// </summary>
        private ThemeColorReference _Background1 = ThemeColorReference.lt1;
        private ThemeColorReference _Background2 = ThemeColorReference.lt2;
        private ThemeColorReference _Text1 = ThemeColorReference.dk1;
        private ThemeColorReference _Text2 = ThemeColorReference.dk2;
        private ThemeColorReference _Hyperlink = ThemeColorReference.hlink;
        private ThemeColorReference _FollowedHyperlink = ThemeColorReference.folHlink;
        #endregion

        #region properties
        public ThemeColorReference Accent1 { get { return _Accent1; } set { _Accent1 = value; } }
        public ThemeColorReference Accent2 { get { return _Accent2; } set { _Accent2 = value; } }
        public ThemeColorReference Accent3 { get { return _Accent3; } set { _Accent3 = value; } }
        public ThemeColorReference Accent4 { get { return _Accent4; } set { _Accent4 = value; } }
        public ThemeColorReference Accent5 { get { return _Accent5; } set { _Accent5 = value; } }
        public ThemeColorReference Accent6 { get { return _Accent6; } set { _Accent6 = value; } }
        public ThemeColorReference Background1 { get { return _Background1; } set { _Background1 = value; } }
        public ThemeColorReference Background2 { get { return _Background2; } set { _Background2 = value; } }
        public ThemeColorReference Text1 { get { return _Text1; } set { _Text1 = value; } }
        public ThemeColorReference Text2 { get { return _Text2; } set { _Text2 = value; } }
        public ThemeColorReference Hyperlink { get { return _Hyperlink; } set { _Hyperlink = value; } }
        public ThemeColorReference FollowedHyperlink { get { return _FollowedHyperlink; } set { _FollowedHyperlink = value; } }
        #endregion

        #region Constructors
        public ColorSchemeMap()
            : base("p:clrMap")
        {
        }
        #endregion

        #region methods
        /// <summary>
        /// Creates the p:clrMap element under parent through the base class, then adds all twelve
        /// attributes every time, so no role is left out of the output. The attribute text comes
        /// from ThemeColorReference.ToString, which yields the member name, so enum members must be
        /// spelled exactly as the values written to the file, for example lt1 or folHlink. The
        /// attributes are written in this order: bg1, tx1, bg2, tx2, accent1 to accent6, hlink,
        /// folHlink.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode mainNode = base.Generate(parent);

            XmlUtility.AddAttributeToNode(mainNode, "bg1", _Background1.ToString());
            XmlUtility.AddAttributeToNode(mainNode, "tx1", _Text1.ToString());
            XmlUtility.AddAttributeToNode(mainNode, "bg2", _Background2.ToString());
            XmlUtility.AddAttributeToNode(mainNode, "tx2", _Text2.ToString());
            XmlUtility.AddAttributeToNode(mainNode, "accent1", _Accent1.ToString());
            XmlUtility.AddAttributeToNode(mainNode, "accent2", _Accent2.ToString());
            XmlUtility.AddAttributeToNode(mainNode, "accent3", _Accent3.ToString());
            XmlUtility.AddAttributeToNode(mainNode, "accent4", _Accent4.ToString());
            XmlUtility.AddAttributeToNode(mainNode, "accent5", _Accent5.ToString());
            XmlUtility.AddAttributeToNode(mainNode, "accent6", _Accent6.ToString());
            XmlUtility.AddAttributeToNode(mainNode, "hlink", _Hyperlink.ToString());
            XmlUtility.AddAttributeToNode(mainNode, "folHlink", _FollowedHyperlink.ToString());

            // Returns the element so that the caller can attach further content to it.
            return mainNode;
        }
        #endregion
    }
}
