/*
 * Writes a w:vertAlign element whose w:val is the chosen VerticalAlignmentType name, lowercased
 * with the invariant culture. The value is held as a nullable, so an alignment that was never set
 * can be told apart from any real one.
 */
using System;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public class VerticalAlignment : Element

    { private System.Nullable<VerticalAlignmentType> _VerticalAlignmentType;

        public VerticalAlignment() : base("w:vertAlign") { }

        public VerticalAlignmentType verticalAlignmentType
        {
          get { return _VerticalAlignmentType.Value; }
          set{ _VerticalAlignmentType = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
          XmlNode node = null;
          // An unset alignment appends nothing and returns null; reading verticalAlignmentType
          // while unset throws instead.
          if (_VerticalAlignmentType.HasValue)
          {
            node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "w:val", this.verticalAlignmentType.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
          }
          return node;
        }
    }
}
