/*
 * Writes w:spacing from an optional space-after value and a line-spacing preset, and adds each
 * attribute only when it has something to carry. The preset is turned into a w:line/w:lineRule
 * pair through a switch, and either part of the pair may be left out.
 */
using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Paragraph spacing, w:spacing. SpaceAfter is in twips and written as given. The presets
    /// Single, OneAndaHalf and Double write w:line 240, 360 and 480 with w:lineRule auto; AtLeast,
    /// Exactly and Multiple write only their rule; NONE writes no line attributes.
    /// </summary>
    public class Spacing : Element
    {
        private long? _SpaceAfter;
        /// <summary>
        /// With the NONE default no line attributes are written until a preset is chosen.
        /// </summary>
        private LineSpacing _LineSpacingPreset = LineSpacing.NONE;

        public Spacing()
            : base("w:spacing")
        {
        }

        public long SpaceAfter
        {
            // Reading SpaceAfter before it is set throws.
            get { return _SpaceAfter.Value; }
            set { _SpaceAfter = value; }
        }

        public LineSpacing LineSpacingPreset
        {
            get { return _LineSpacingPreset; }
            set { _LineSpacingPreset = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            if (_SpaceAfter.HasValue)
            {
                XmlUtility.AddAttributeToNode(node, "w:after", _SpaceAfter.Value.ToString(CultureInfo.InvariantCulture));
            }

            string line = null;
            string rule = null;
            switch (_LineSpacingPreset)
            {
                // Under lineRule auto, w:line counts 240ths of a line: for example, 360 / 240 =
                // 1.5 lines and 480 / 240 = 2 lines.
                case LineSpacing.Single: line = "240"; rule = "auto"; break;
                case LineSpacing.OneAndaHalf: line = "360"; rule = "auto"; break;
                case LineSpacing.Double: line = "480"; rule = "auto"; break;
                case LineSpacing.AtLeast: rule = "atLeast"; break;
                case LineSpacing.Exactly: rule = "exact"; break;
                // Multiple sets only the auto rule and leaves w:line unwritten.
                case LineSpacing.Multiple: rule = "auto"; break;
            }
            // Only Single, OneAndaHalf and Double set line, so the other presets write just
            // w:lineRule.
            if (line != null)
            {
                XmlUtility.AddAttributeToNode(node, "w:line", line);
            }
            if (rule != null)
            {
                XmlUtility.AddAttributeToNode(node, "w:lineRule", rule);
            }
            return node;
        }
    }
}
