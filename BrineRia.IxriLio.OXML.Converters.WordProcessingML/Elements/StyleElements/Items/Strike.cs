/*
 * Emits w:strike with a w:val of "true" or "false", only once a value has been set.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;
using System.Globalization;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public class Strike : Element
    {
        /// <summary>
        /// Null means unset; the Value getter then throws InvalidOperationException.
        /// </summary>
        private bool? _Value;

        public Strike()
            : base("w:strike")
        { 
        }

        public Strike(bool val) : this()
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
        /// Returns null and creates no node when unset. Otherwise the bool is lowercased with the
        /// invariant culture, so false is written as "false".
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
