/*
 * Contract for settings elements: a SettingsType tag, plus Generate to add XML under a parent.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements
{
    public interface ISettings
    {
        SettingsType type { get; }
        XmlNode Generate(XmlNode parent);
    }
}
