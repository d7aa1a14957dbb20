/*
 * Strike-through styles; dblStrike is listed first and is therefore the default value.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public enum TextStrikeType
    {
        dblStrike,
        noStrike,
        sngStrike
    }
}
