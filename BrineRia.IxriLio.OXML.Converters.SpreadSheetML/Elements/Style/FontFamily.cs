/*
 * Writes a font's family element, whose val attribute is the integer family code, and compares
 * families by that code alone.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// The family element of a font (1 roman, 2 swiss, 3 modern, 4 script, 5 decorative).
    /// </summary>
    public class FontFamily : Element, IEquatable<FontFamily>
    {
        private int _Value;

        public FontFamily(int val)
            : base("family")
        {
            _Value = val;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            // The code is written as given, with no range check; for example, 2 gives val="2".
            XmlUtility.AddAttributeToNode(node, "val", _Value.ToString());
            return node;
        }

        public bool Equals(FontFamily other)
        {
            return _Value == other._Value;
        }
    }
}
