/*
 * Emits w:evenAndOddHeaders with a w:val of "true" or "false", only when a value has been set.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using System.Globalization;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    public class EvenOddHeaders : Element
    {
        private bool? _Value;

        public EvenOddHeaders()
            : base("w:evenAndOddHeaders") 
        { }

        /// <summary>
        /// Passes the tag directly instead of chaining to the parameterless constructor; both use
        /// the same tag name.
        /// </summary>
        public EvenOddHeaders(bool val) : base("w:evenAndOddHeaders")
        {
            this._Value = val;
        }

        public bool Value
        {
            get
            {
                return this._Value.Value;
            }
            set
            {
                this._Value = value;
            }
        }

        /// <summary>
        /// Returns null when unset. The bool is lowercased with the invariant culture, so True
        /// becomes "true".
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            if (_Value != null)
            {
                node = base.Generate(parent);
                XmlUtility.AddAttributeToNode(node, "w:val", Value.ToString().ToLower(CultureInfo.InvariantCulture));
            }

            return node;
        }
    }
}
