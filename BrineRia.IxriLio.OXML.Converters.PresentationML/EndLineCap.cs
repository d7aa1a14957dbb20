/// <summary>
/// Line end caps flat, rnd and sq; flat is the default value.
/// </summary>
public enum EndLineCap
{
    flat,
    rnd,
    sq
}
