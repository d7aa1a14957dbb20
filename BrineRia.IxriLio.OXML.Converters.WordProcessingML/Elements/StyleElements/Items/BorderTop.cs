/*
 * Builds a w:top border element from optional width, spacing, color and line style, writing only
 * the values that were set.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using System.Globalization;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public class BorderTop :Element
    {
        /// <summary>
        /// The Width, Distance and BorderStyle getters throw InvalidOperationException if read
        /// before being set.
        /// </summary>
        public long Width { get { return width.Value; } set { width = value; } }
        public long Distance { get { return distance.Value; } set { distance = value; } }

        /// <summary>
        /// Initialized non-null, so the check in Generate passes whenever this object is present,
        /// even if nothing else is set.
        /// </summary>
        ColorAttrib color = new ColorAttrib();
        public ColorAttrib Color { get { return color; } set { color = value; } }

        public LineStyle BorderStyle { get { return borderStyle.Value; } set { borderStyle = value; } }

        private long? width;
        private long? distance;
        private LineStyle? borderStyle;

        public BorderTop()
            : base("w:top")
        { 
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;

            if (width != null || color != null || distance != null || borderStyle != null)
            {
                node = base.Generate(parent);
                // Conversión de TWIps a 1/8 pt
                if (width != null)
                    XmlUtility.AddAttributeToNode(node, "w:sz", UnitConverterUtilityString.TwipsToEigthPoint(width.Value));

                if (distance != null)
                    XmlUtility.AddAttributeToNode(node, "w:space", ((long)UnitConverterUtilityNumeric.TwipsToPoints(distance.Value)).ToString());

                if (color != null)
                {
                    // The tag name is forced to w:color before generating, and node is replaced
                    // with what color.Generate returns, so the later w:val attribute is added to
                    // that returned node.
                    color.TagName = "w:color";
                    node = color.Generate(node);
                }


                if (borderStyle != null)
                {
                    // The line style is written as its lowercase enum name, using the invariant
                    // culture.
                    XmlUtility.AddAttributeToNode(node, "w:val", borderStyle.Value.ToString().ToLower(CultureInfo.InvariantCulture));
                }
            }
            return node;
        }
    }
}
