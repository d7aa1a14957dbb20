/*
 * Two colour kinds, system and sRGB; SystemColor is the default value.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
  public enum ColorType
  {
    SystemColor,
    SRGBColor
  }
}
