/*
 * Writes a boolean direction flag under the element's tag, w:bidi unless a caller changes TagName,
 * and writes nothing until a value has been set.
 */
using System;
using System.Xml;
using System.Globalization;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public class Rtl : Element
    {
        private Nullable<bool> _Value;

        public Rtl()
            : base("w:bidi")
        {
        }

        public Rtl(bool val)
            : this()
        {
            _Value = val;
        }

        public bool Value
        {
            // Throws InvalidOperationException when read before a value is set.
            get { return _Value.Value; }
            set { _Value = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode xnRtl = null;
            if (_Value.HasValue)
            {
                xnRtl = base.Generate(parent);
                // bool.ToString gives "True" or "False"; lowercasing yields "true" or "false".
                XmlUtility.AddAttributeToNode(xnRtl, "w:val", Value.ToString().ToLower(CultureInfo.InvariantCulture));
            }
            return xnRtl;
        }
    }
}
