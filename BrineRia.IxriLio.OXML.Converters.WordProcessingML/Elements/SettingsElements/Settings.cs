/*
 * Abstract base for settings generators. Each one carries a SettingsType fixed at construction and
 * must implement Generate.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements
{
    public abstract class Settings : ISettings
    {
        public abstract XmlNode Generate(XmlNode parent);

        private SettingsType _type;
        protected Settings(SettingsType type)
        {
            _type = type;
        }

        public SettingsType type
        {
            get { return _type; }
        }


    }

}
