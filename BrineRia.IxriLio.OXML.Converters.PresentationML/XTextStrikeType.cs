/// <summary>
/// The same strike styles as TextStrikeType, reordered so that noStrike is the default value.
/// </summary>
public enum XTextStrikeType
{
    noStrike,
    sngStrike,
    dblStrike
}
