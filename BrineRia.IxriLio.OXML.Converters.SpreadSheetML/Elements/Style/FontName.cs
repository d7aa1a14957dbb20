/*
 * Writes a font's name element with the font name as its val attribute; two names are equal when
 * their strings match.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// The name element of a font.
    /// </summary>
    public class FontName : Element, IEquatable<FontName>
    {
        private string _Value;

        public FontName(string val)
            : base("name")
        {
            _Value = val;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "val", _Value);
            return node;
        }

        public bool Equals(FontName other)
        {
            // String == is ordinal and case-sensitive, so names that differ only in case are not
            // equal.
            return _Value == other._Value;
        }
    }
}
