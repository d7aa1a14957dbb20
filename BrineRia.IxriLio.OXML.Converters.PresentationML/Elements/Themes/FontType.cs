/*
 * Font kinds latin, ea, cs and font; latin is the default value.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public enum FontType
    {
        latin,
        ea,
        cs,
        font,
    }
}
