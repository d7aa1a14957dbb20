using System;
using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Base of the run and paragraph properties that write a single w:val attribute: a boolean as
    /// "true" or "false", a number in invariant digits, an enum by its member name. Nothing is
    /// written, and null is returned, while no value is set; reading Value then throws.
    /// </summary>
    public abstract class ValueElement<T> : Element where T : struct
    {
        private T? _Value;

        protected ValueElement(string tagName)
            : base(tagName)
        {
        }

        public T Value
        {
            get { return _Value.Value; }
            set { _Value = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            if (_Value.HasValue)
            {
                node = base.Generate(parent);
                string val = Convert.ToString(_Value.Value, CultureInfo.InvariantCulture);
                XmlUtility.AddAttributeToNode(node, "w:val", _Value.Value is bool ? val.ToLower(CultureInfo.InvariantCulture) : val);
            }
            return node;
        }
    }
}
