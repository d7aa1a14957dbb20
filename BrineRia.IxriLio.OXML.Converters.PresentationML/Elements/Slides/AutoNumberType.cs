/*
 * Automatic numbering formats for bullets: letters, arabic digits or roman numerals, each in a
 * parenthesis or period style.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public enum AutoNumberType
    {
        alphaLcParenBoth,
        alphaLcParenR,
        alphaLcPeriod,
        alphaUcPeriod,
        arabicParenBoth,
        arabicParenR,
        arabicPeriod,
        arabicPlain,
        romanLcParenBoth,
        romanLcParenR,
        romanLcPeriod,
        romanUcPeriod
    }
}
