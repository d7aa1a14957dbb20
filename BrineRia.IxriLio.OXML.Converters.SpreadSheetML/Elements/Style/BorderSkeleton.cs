using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// One side of a border (left, right, top or bottom): its line style and color.
    /// </summary>
    public class BorderSkeleton : Element, IEquatable<BorderSkeleton>
    {
        private BorderStyleValues? _Style;
        private Color _Color;

        public BorderSkeleton(string tagName)
            : base(tagName)
        {
        }

        public BorderStyleValues Style
        {
            get { return _Style.Value; }
            set { _Style = value; }
        }

        public Color Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        /// <summary>
        /// The side is always written; style and color only when set.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            if (_Style.HasValue)
            {
                XmlUtility.AddAttributeToNode(node, "style", _Style.Value.ToString());
            }
            if (_Color != null)
            {
                _Color.Generate("color", node);
            }
            return node;
        }

        public bool Equals(BorderSkeleton other)
        {
            bool sameColor = (_Color == null || other._Color == null) ? _Color == null && other._Color == null : _Color.Equals(other._Color);
            return _Style == other._Style && sameColor;
        }
    }
}
