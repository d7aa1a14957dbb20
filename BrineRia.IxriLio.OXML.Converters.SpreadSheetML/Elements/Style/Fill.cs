/*
 * Builds one fill entry of the styles part: a fill element wrapping a single patternFill with the
 * pattern type and an optional fgColor. Fills compare by value, so IndexOf on a collection of
 * fills finds the first equal entry.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// A pattern fill of cells: pattern type ("none", "gray125", "solid"...) and its foreground color.
    /// </summary>
    public class Fill : Element, IEquatable<Fill>
    {
        private string _PatternType;
        private Color _ForegroundColor;

        public Fill(string patternType)
            : base("fill")
        {
            _PatternType = patternType;
        }

        /// <summary>
        /// A solid fill of the given color.
        /// </summary>
        public Fill(Color foregroundColor)
            : this("solid")
        {
            // This is set after the chained constructor has fixed the pattern to solid.
            _ForegroundColor = foregroundColor;
        }

        public Color ForegroundColor
        {
            get { return _ForegroundColor; }
            set { _ForegroundColor = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode fill = base.Generate(parent);
            XmlNode pattern = XmlUtility.AddChildToNode(fill, "patternFill");
            // A null or empty pattern type leaves patternType off, so patternFill is written bare.
            if (!string.IsNullOrEmpty(_PatternType))
            {
                XmlUtility.AddAttributeToNode(pattern, "patternType", _PatternType);
            }
            if (_ForegroundColor != null)
            {
                _ForegroundColor.Generate("fgColor", pattern);
            }
            return fill;
        }

        public bool Equals(Fill other)
        {
            // Colors match when both are null or when Color.Equals holds. For example, two solid
            // fills with no color are equal, but a solid fill with a color and one without are
            // not.
            bool fg = (_ForegroundColor == null || other._ForegroundColor == null) ? _ForegroundColor == null && other._ForegroundColor == null : _ForegroundColor.Equals(other._ForegroundColor);
            return _PatternType == other._PatternType && fg;
        }
    }
}
