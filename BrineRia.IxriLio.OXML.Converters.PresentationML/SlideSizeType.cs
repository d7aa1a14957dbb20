/// <summary>
/// Named slide size presets; screen4x3 is the zero member and the default.
/// </summary>
public enum SlideSizeType
{
    screen4x3,
    letter,
    A4,
    overhead,
    banner,
    custom,
    ledger,
    A3,
    B4ISO,
    B5ISO,
    B4JIS,
    B5JIS,
    hagakiCard,
    screen16x9,
    screen16x10
}
