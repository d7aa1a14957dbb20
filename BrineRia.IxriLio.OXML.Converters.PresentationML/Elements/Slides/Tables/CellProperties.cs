/*
 * Builds the a:tcPr element for one table cell from optional settings: anchor, text direction,
 * four inner margins, four border lines and a solid shading fill. Each setting is held in a
 * nullable field or an object reference, so Generate can tell an unset value from a set one and
 * write only what was given. Generate creates the node under the parent through the Element base.
 * It adds the attributes first, then asks each border and the fill to generate themselves as
 * children of the new node, in a fixed order.
 */
using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables
{
    public class CellProperties : Element
    {
        #region Members
        /// <summary>
        /// Nullable so that an unset anchor is left out of the XML instead of being written as the
        /// enum's zero member.
        /// </summary>
        private TextAnchoringType? _VerticalAlignment;
        private VerticalTextType? _VerticalText;
        private SolidFill _Shading;
        private RightBorderLine _RightBorder;
        private LeftBorderLine _LeftBorder;
        private TopBorderLine _TopBorder;
        private BottomBorderLine _BottomBorder;
        /// <summary>
        /// Margins use nullable doubles for the same reason: each one becomes its own attribute
        /// only after it has been assigned.
        /// </summary>
        private double? _InnerMarginLeft;
        private double? _InnerMarginRight;
        private double? _InnerMarginTop;
        private double? _InnerMarginBottom;
        #endregion
        #region Properties

        #region VerticalAlignment
        public TextAnchoringType VerticalAlignment
        {
            // Reports t when unset, but that fallback is only for reading; Generate writes no
            // anchor attribute in that case.
            get { return _VerticalAlignment != null ? _VerticalAlignment.Value : TextAnchoringType.t; }
            set { _VerticalAlignment = value; }
        }
        #endregion
        #region VerticalText
        public VerticalTextType VerticalText
        {
            // Falls back to horz when unset; as with the anchor, the fallback never reaches the
            // XML.
            get { return _VerticalText != null ? _VerticalText.Value : VerticalTextType.horz; }
            set { _VerticalText = value; }
        }
        #endregion
        #region Shading
        public SolidFill Shading
        {
            get { return _Shading; }
            set { _Shading = value; }
        }
        #endregion
        #region RightBorder
        public RightBorderLine RightBorder
        {
            get { return _RightBorder; }
            set { _RightBorder = value; }
        }
        #endregion
        #region LeftBorder
        public LeftBorderLine LeftBorder
        {
            get { return _LeftBorder; }
            set { _LeftBorder = value; }
        }
        #endregion
        #region TopBorder
        public TopBorderLine TopBorder
        {
            get { return _TopBorder; }
            set { _TopBorder = value; }
        }
        #endregion
        #region BottomBorder
        public BottomBorderLine BottomBorder
        {
            get { return _BottomBorder; }
            set { _BottomBorder = value; }
        }
        #endregion
        #region InnerMarginLeft
        public double InnerMarginLeft
        {
            // Reading before any assignment throws InvalidOperationException because the nullable
            // has no value; the other three margin getters behave the same way.
            get { return _InnerMarginLeft.Value; }
            set { _InnerMarginLeft = value; }
        }
        #endregion
        #region InnerMarginRight
        public double InnerMarginRight
        {
            get { return _InnerMarginRight.Value; }
            set { _InnerMarginRight = value; }
        }
        #endregion
        #region InnerMarginTop
        public double InnerMarginTop
        {
            get { return _InnerMarginTop.Value; }
            set { _InnerMarginTop = value; }
        }
        #endregion
        #region InnerMarginBottom
        public double InnerMarginBottom
        {
            get { return _InnerMarginBottom.Value; }
            set { _InnerMarginBottom = value; }
        }
        #endregion

        #endregion
        #region Constructors
        public CellProperties()
            : base("a:tcPr")
        {

        }

        #endregion
        #region PublicMethods

        public override XmlNode Generate(XmlNode parent)
        {
            // When no anchor, text direction, margin, border or shading is set, nothing is appended
            // and null is returned, so the cell gets no a:tcPr child.
            if (_VerticalAlignment == null && _VerticalText == null && _InnerMarginLeft == null && _InnerMarginRight == null && _InnerMarginTop == null && _InnerMarginBottom == null && _Shading == null && _RightBorder == null && _LeftBorder == null && _TopBorder == null && _BottomBorder == null)
            {
                return null;
            }
            XmlNode cellPropertiesNode = base.Generate(parent);

            if (_VerticalAlignment != null)
            {
                // ToString on the nullable enum yields the member name, so a ctr anchor is written
                // as anchor="ctr".
                XmlUtility.AddAttributeToNode(cellPropertiesNode, "anchor", _VerticalAlignment.ToString());
            }
            if (_VerticalText != null)
            {
                XmlUtility.AddAttributeToNode(cellPropertiesNode, "vert", _VerticalText.ToString());
            }
            if (_InnerMarginLeft != null)
            {
                // The double is rounded to whole EMU in the invariant culture, so 91440 is written
                // as "91440" and 91440.6 as "91441", whatever the current culture.
                XmlUtility.AddAttributeToNode(cellPropertiesNode, "marL", _InnerMarginLeft.Value.ToString("0", CultureInfo.InvariantCulture));
            }
            if (_InnerMarginRight != null)
            {
                XmlUtility.AddAttributeToNode(cellPropertiesNode, "marR", _InnerMarginRight.Value.ToString("0", CultureInfo.InvariantCulture));
            }
            if (_InnerMarginTop != null)
            {
                XmlUtility.AddAttributeToNode(cellPropertiesNode, "marT", _InnerMarginTop.Value.ToString("0", CultureInfo.InvariantCulture));
            }
            if (_InnerMarginBottom != null)
            {
                XmlUtility.AddAttributeToNode(cellPropertiesNode, "marB", _InnerMarginBottom.Value.ToString("0", CultureInfo.InvariantCulture));
            }
            // Children are appended left, right, top, bottom, then fill, which is the sequence the
            // tcPr schema expects; reordering these blocks changes the element order in the
            // output.
            if (_LeftBorder != null)
            {
                _LeftBorder.Generate(cellPropertiesNode);
            }
            if (_RightBorder != null)
            {
                _RightBorder.Generate(cellPropertiesNode);
            }
            if (_TopBorder != null)
            {
                _TopBorder.Generate(cellPropertiesNode);
            }
            if (_BottomBorder != null)
            {
                _BottomBorder.Generate(cellPropertiesNode);
            }
            if (_Shading != null)
            {
                _Shading.Generate(cellPropertiesNode);
            }
            return cellPropertiesNode;
        }
        #endregion


    }
}
