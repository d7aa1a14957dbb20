/*
 * Writes w:rPrDefault, wrapping the run properties used as document defaults.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements.Items
{
    public class DefaultRunProperties : SettingsElement
    {
        private RunProperties _rprDefaults;

        public RunProperties Defaults
        {
            get { return _rprDefaults; }
            set { _rprDefaults = value; }
        }

        public DefaultRunProperties()
            : base("w:rPrDefault")
        {
        }

        /// <summary>
        /// Builds the node with XmlUtility.CreateNode from TagName instead of base.Generate, fills
        /// it with the defaults, then appends it to the parent. Returns null and changes nothing if
        /// either the parent or Defaults is null.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode defaultProperties = null;
            if (parent != null && _rprDefaults != null)
            {
                defaultProperties = XmlUtility.CreateNode(parent, this.TagName);
                _rprDefaults.Generate(defaultProperties);

                parent.AppendChild(defaultProperties);
            }

            return defaultProperties;
        }


    }
}
