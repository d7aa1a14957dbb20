/*
 * Writes a w:sz element with an integer w:val in invariant culture, and writes nothing until a
 * value has been set.
 */
using System;
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public class Size : Element
    {
        private Nullable<int> _Value;

        public Size()
            : base("w:sz")
        {
        }

        public Size(int val)
            : this()
        {
            _Value = val;
        }

        /// <summary>
        /// Size Value, 1/2 * Value points
        /// </summary>
        public int Value
        {
            // Throws InvalidOperationException if read before a value is set.
            get { return _Value.Value; }
            set { _Value = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode xnSize = null;
            if (_Value.HasValue)
            {
                xnSize = base.Generate(parent);
                // For new Size(24) this writes w:val="24"; invariant culture keeps the digits free
                // of locale formatting.
                XmlUtility.AddAttributeToNode(xnSize, "w:val", Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return xnSize;
        }
    }
}
