/*
 * Stores a highlight colour as an integer and writes it as a w:highlight element whose w:val is
 * the colour name chosen by getColorName; when no colour was set, Generate adds nothing and
 * returns null.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

using System.Xml.XPath;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public class HighLight : Element
    {
        private int? _value;

        public HighLight()
            :base ("w:highlight")
        {
            
        }

        public HighLight(int highlightColor)
            : base("w:highlight")
        {
            this._value = highlightColor;
        }

        /// <summary>
        /// Reading before a value is set, for example after the parameterless constructor, throws
        /// because the nullable field is empty.
        /// </summary>
        public int Value
        {
            get
            {
                return this._value.Value;
            }
            set
            {
                this._value = value;
            }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode value = null;

            if (this._value != null)
            {
                value = base.Generate(parent);
                XmlUtility.AddAttributeToNode(value, "w:val", getColorName(this.Value));
            }
            return value;
        }

        /// <summary>
        /// Matches exact integers only; the decimal cases 128, 32896 and 32768 equal 0x80, 0x8080
        /// and 0x8000. For example, 0xFFFF00 gives yellow.
        /// </summary>
        private static string getColorName(int color)
        {
            switch (color)
            {
                case 0x0: return "black";
                case 0xff: return "blue";
                case 0xffff: return "cyan";
                case 128: return "darkBlue";
                case 32896: return "darkCyan";
                case 0x808080: return "darkGray";
                case 32768: return "darkGreen";
                case 0x800080: return "darkMagenta";
                case 0x800000: return "darkRed";
                case 0x808000: return "darkYellow";
                case 0xff00: return "green";
                case 0xc0c0c0: return "lightGray";
                case 0xff00ff: return "magenta";
                case 0xFF0000: return "red";
                case 0xFFFF00: return "yellow";
                // Every unlisted value, such as 0x123456, falls back to white.
                default: return "white";
            }
        }
    }
}
