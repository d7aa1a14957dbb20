/// <summary>
/// Underline styles with the same members as TextUnderLineType but in a different order, so their
/// numeric values differ.
/// </summary>
public enum TextUnderlineTypes
{
    none,
    words,
    sng,
    dbl,
    heavy,
    dotted,
    dottedHeavy,
    dash,
    dashHeavy,
    dashLong,
    dashLongHeavy,
    dotDash,
    dotDashHeavy,
    dotDotDash,
    dotDotDashHeavy,
    wavy,
    wavyHeavy,
    wavyDbl
}
