/*
 * Builds a w:u underline element carrying an optional line type as w:val and a color generated
 * through ColorAttrib.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using System.Globalization;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public class UnderLine : Element
    {
        private UnderLineType? _UnderLineType;
        /// <summary>
        /// Starts non-null, so Generate creates the w:u node even when no underline type is set,
        /// unless Color has been assigned null.
        /// </summary>
        private ColorAttrib _Color = new ColorAttrib();

        public UnderLine()
            : base("w:u")
        { 
        }

        /// <summary>
        /// Throws InvalidOperationException if read before being set.
        /// </summary>
        public UnderLineType underLineType
        {
            get
            {
                return _UnderLineType.Value;
            }
            set
            {
                _UnderLineType = value;
            }
        }


        public ColorAttrib Color
        {
            get
            {
                return _Color;
            }
            set
            {
                _Color = value;
            }
        }

        /// <summary>
        /// The color's tag name is set to w:color and node becomes whatever Color.Generate returns;
        /// w:val is then added to that node. The underline type is written as its lowercase enum
        /// name, using the invariant culture.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;

            if (_Color != null || _UnderLineType != null)
            {
                node = base.Generate(parent);

                if (_Color != null)
                {
                    this.Color.TagName = "w:color";
                    node = this.Color.Generate(node);
                }

                if (_UnderLineType != null)
                {
                    XmlUtility.AddAttributeToNode(node, "w:val", underLineType.ToString().ToLower(CultureInfo.InvariantCulture));
                }
            }

            return node;
        }
    }
}
