/*
 * Builds a paragraph's w:framePr from five optional settings, each kept as a nullable so that
 * "never set" stays distinct from any enum or number value. Generate always makes the element
 * through the Element base, then adds one attribute for each setting that holds a value, in the
 * order dropCap, lines, wrap, hAnchor, vAnchor.
 */
using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Text frame of a paragraph, w:framePr, as used for drop caps. Only the attributes that are
    /// set are written; enum values go out as their member names in lower case.
    /// </summary>
    public class FrameProperties : Element
    {
        /// <summary>
        /// Null means the attribute is left out of the output.
        /// </summary>
        private DropCap? _DropCap;
        private int? _Lines;
        private FrameWrapping? _Wrap;
        private Anchor? _HorizontalAnchor;
        private Anchor? _VerticalAnchor;

        public FrameProperties()
            : base("w:framePr")
        {
        }

        public DropCap DropCap
        {
            // Reading a property before it is set throws, because Nullable.Value has nothing to
            // return.
            get { return _DropCap.Value; }
            set { _DropCap = value; }
        }

        /// <summary>
        /// Height of the drop cap in lines.
        /// </summary>
        public int Lines
        {
            get { return _Lines.Value; }
            set { _Lines = value; }
        }

        public FrameWrapping Wrap
        {
            get { return _Wrap.Value; }
            set { _Wrap = value; }
        }

        public Anchor HorizontalAnchor
        {
            get { return _HorizontalAnchor.Value; }
            set { _HorizontalAnchor = value; }
        }

        public Anchor VerticalAnchor
        {
            get { return _VerticalAnchor.Value; }
            set { _VerticalAnchor = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            // The w:dropCap, w:hAnchor and w:vAnchor values are the enum member names exactly as
            // ToString gives them, with their case kept.
            if (_DropCap.HasValue) { XmlUtility.AddAttributeToNode(node, "w:dropCap", _DropCap.Value.ToString()); }
            if (_Lines.HasValue) { XmlUtility.AddAttributeToNode(node, "w:lines", _Lines.Value.ToString(CultureInfo.InvariantCulture)); }
            // Only w:wrap is lowercased; for example, a member named Around is written as
            // "around".
            if (_Wrap.HasValue) { XmlUtility.AddAttributeToNode(node, "w:wrap", _Wrap.Value.ToString().ToLower(CultureInfo.InvariantCulture)); }
            if (_HorizontalAnchor.HasValue) { XmlUtility.AddAttributeToNode(node, "w:hAnchor", _HorizontalAnchor.Value.ToString()); }
            if (_VerticalAnchor.HasValue) { XmlUtility.AddAttributeToNode(node, "w:vAnchor", _VerticalAnchor.Value.ToString()); }
            return node;
        }
    }
}
