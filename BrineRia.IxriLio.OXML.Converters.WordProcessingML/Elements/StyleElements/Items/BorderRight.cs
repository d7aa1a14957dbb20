/*
 * Writes a w:right border element whose size, spacing, color and line style attributes are each
 * added only when set. Generate converts the twip width and distance into the attribute units and
 * lowercases the style name.
 */
#region Using Directives

using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;
using System.Globalization;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// The right border.
    /// </summary>
    public class BorderRight : Element
    {
        Nullable<long> width;
        Nullable<long> distance;
        /// <summary>
        /// Starts as a new instance rather than null, so Generate writes the element by default
        /// even when nothing else is set, unless Color is set to null.
        /// </summary>
        ColorAttrib color = new ColorAttrib();
        Nullable<LineStyle> borderStyle;

        public BorderRight()
            : base("w:right")
        {
        }

         /// <summary>
         /// Reading Width, Distance or BorderStyle before it is set throws
         /// InvalidOperationException, since each reads the nullable field's Value.
         /// </summary>
         public long Width
        {
            get { return width.Value; }
            set { width = value; }
        }

        public long Distance
        {
            get { return distance.Value; }
            set { distance = value; }
        }

        public ColorAttrib Color
        {
            get { return color; }
            set { color = value; }
        }

        public LineStyle BorderStyle
        {
            get { return borderStyle.Value; }
            set { borderStyle = value; }
        }

         public override XmlNode Generate(XmlNode parent)
         {
             XmlNode node = null;

             if (width.HasValue || color != null || borderStyle.HasValue || distance.HasValue)
             {
                 node = base.Generate(parent);

                 if (width.HasValue)
                 {
                     XmlUtility.AddAttributeToNode(node, "w:sz", UnitConverterUtilityString.TwipsToEigthPoint(width.Value));
                 }

                 if (distance.HasValue)
                 {
                     // The cast to long drops any fractional points toward zero.
                     XmlUtility.AddAttributeToNode(node, "w:space", ((long)UnitConverterUtilityNumeric.TwipsToPoints(distance.Value)).ToString());
                 }

                 if (color != null)
                 {
                     // The tag name is set on every call, just before the color is generated under
                     // this border node.
                     color.TagName = "w:color";
                     node = color.Generate(node);
                 }

                 if (borderStyle.HasValue)
                 {
                     // The enum name is lowercased with the invariant culture, so the output does
                     // not vary with the current locale.
                     XmlUtility.AddAttributeToNode(node, "w:val", borderStyle.Value.ToString().ToLower(CultureInfo.InvariantCulture));
                 }
             }
             return node;
         }

    }
}
