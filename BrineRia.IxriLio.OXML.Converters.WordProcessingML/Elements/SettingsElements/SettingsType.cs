/*
 * Lists the settings kinds Document, Defaults, Compatibility and Web, numbered 0 to 3.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements
{
    public enum SettingsType{
        Document,
        Defaults,
        Compatibility,
        Web
    }
}
