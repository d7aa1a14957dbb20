/*
 * Writes the w:mirrorMargins setting with an explicit true or false w:val, or writes nothing when
 * no value was assigned.
 */
using System;
using System.Xml;
using System.Globalization;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements.Items
{
    public class MirrorMargins:SettingsElement
    {
        public MirrorMargins(): base("w:mirrorMargins")
        {
        }

        /// <summary>
        /// Nullable, so "not set" can be told apart from false. The Value getter throws
        /// InvalidOperationException while this is null.
        /// </summary>
        private bool? _Value = null;
        /// <summary>
        /// Value property of the MirrorMargins
        /// </summary>
        public bool Value
        {
            get
            {
                return _Value.Value;
            }
            set
            {
                this._Value = value;
            }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode result = null;
            // bool.ToString gives "True" or "False". Lowercasing with the invariant culture turns
            // these into "true" or "false" whatever the current culture is.
            if (this._Value != null)
            {
                // Create node if needed
                result = base.Generate(parent);

                // Sets MirrorMargins node attributes
                XmlUtility.AddAttributeToNode(result, "w:val", _Value.Value.ToString().ToLower(CultureInfo.InvariantCulture));

            }

            return result;
        }
    }
}
