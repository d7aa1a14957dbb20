/*
 * Builds the w:left border element. It converts twip measurements into border attributes and hands
 * the color to a ColorAttrib.
 */
using System;
using System.Xml;
using System.Globalization;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public class BorderLeft :Element
    {
        /// <summary>
        /// Width, Distance and BorderStyle stay null until set, and their getters throw
        /// InvalidOperationException before then.
        /// </summary>
        private long? width = null;
        public long Width
        {
            get { return width.Value; }
            set { width = value; }
        }

        /// <summary>
        /// Starts non-null, so the node below is generated whenever Color has not been set to null,
        /// even if nothing else is set.
        /// </summary>
        private ColorAttrib color = new ColorAttrib();
        public ColorAttrib Color
        {
            get { return color; }
            set { color = value; }
        }

        private long? distance = null;
        public long Distance
        {
            get { return distance.Value; }
            set { distance = value; }
        }

        private LineStyle? borderStyle = null;
        public LineStyle BorderStyle
        {
            get { return borderStyle.Value; }
            set { borderStyle = value; }
        }

        public BorderLeft() : base("w:left") {}

        /// <summary>
        /// Generate a left border node.
        /// </summary>
        /// <param name="parent">The border parent.</param>
        /// <returns>result xml node list</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode BorderLeftNode = null;

            if ((width != null) || (color != null) || (borderStyle != null) || (distance != null ))
            {
                BorderLeftNode = base.Generate(parent);

                if (width != null)
                {
                    XmlUtility.AddAttributeToNode(BorderLeftNode, "w:sz", UnitConverterUtilityString.TwipsToEigthPoint(width.Value));
                }

                if (distance != null)
                {
                    // The converted point value is cast to long, which drops any fractional part,
                    // e.g. 1.5 becomes 1.
                    XmlUtility.AddAttributeToNode(BorderLeftNode, "w:space", ((long)UnitConverterUtilityNumeric.TwipsToPoints(distance.Value)).ToString());
                }

                if (color != null)
                {
                    // The tag name is set before generating so the color is written as w:color.
                    // The node it returns replaces BorderLeftNode, so w:val and the return value
                    // use that node.
                    color.TagName = "w:color";
                    BorderLeftNode = color.Generate(BorderLeftNode);
                }

                if (borderStyle != null)
                {
                    // Writes the LineStyle member name in lower case, using the invariant culture.
                    XmlUtility.AddAttributeToNode(BorderLeftNode, "w:val", borderStyle.Value.ToString().ToLower(CultureInfo.InvariantCulture));
                }
            }
            return BorderLeftNode;
        }
    }
}
