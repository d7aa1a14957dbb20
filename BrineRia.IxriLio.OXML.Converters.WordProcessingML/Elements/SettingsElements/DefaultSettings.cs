using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements
{
    /// <summary>
    /// The document defaults, "w:docDefaults", written at the head of the styles part.
    /// </summary>
    public class DefaultSettings : Settings
    {
        private DefaultRunProperties _runDefaults = new DefaultRunProperties();

        public DefaultSettings()
            : base(SettingsType.Defaults)
        {
        }

        /// <summary>
        /// Gets or sets the default run properties (w:rPrDefault).
        /// </summary>
        public DefaultRunProperties RunDefaults
        {
            get { return _runDefaults; }
            set { _runDefaults = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = XmlUtility.AddChildToNode(parent, "w:docDefaults");
            if (_runDefaults != null)
            {
                _runDefaults.Generate(node);
            }
            return node;
        }
    }
}
