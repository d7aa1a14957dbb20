using System.Collections.Generic;
using System.Globalization;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// The CSS-like "style" text of a VML shape: its size, when defined, and the vertical anchor of
    /// its text. Generate returns the text, e.g. "width:100pt;height:50pt;v-text-anchor:middle".
    /// </summary>
    public class ShapeStyle
    {
        private ShapeSize _Size = new ShapeSize();
        private TextBoxVerticalAlignment _VerticalAlignment = TextBoxVerticalAlignment.top;

        public ShapeSize Size
        {
            get { return _Size; }
            set { _Size = value; }
        }

        public TextBoxVerticalAlignment VerticalAlignment
        {
            get { return _VerticalAlignment; }
            set { _VerticalAlignment = value; }
        }

        public string Generate()
        {
            List<string> parts = new List<string>();
            // The size is left out unless both values are positive.
            if (_Size != null && _Size.IsDefinedCorrectly)
            {
                parts.Add(SizePart("width", _Size.XAttr));
                parts.Add(SizePart("height", _Size.YAttr));
            }
            parts.Add("v-text-anchor:" + (_VerticalAlignment == TextBoxVerticalAlignment.center ? "middle" : _VerticalAlignment.ToString()));
            return string.Join(";", parts);
        }

        /// <summary>
        /// An absolute size is in points; a relative one is a percentage (written in tenths) of
        /// the margin or page it is related to.
        /// </summary>
        private static string SizePart(string name, SizeAttr size)
        {
            if (size.Absolute)
            {
                return name + ":" + size.Value.ToString(CultureInfo.InvariantCulture) + "pt";
            }
            return "mso-" + name + "-percent:" + (size.RelationPercentage * 10).ToString(CultureInfo.InvariantCulture)
                + ";mso-" + name + "-relative:" + size.RelatedTo;
        }
    }
}
