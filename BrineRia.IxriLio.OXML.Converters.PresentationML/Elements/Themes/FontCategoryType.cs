/*
 * Major or minor font group; Major is the default value.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public enum FontCategoryType
    {
        Major,
        Minor
    }
}
