/// <summary>
/// Outline alignment choices Ctr and In, with Ctr as the default value.
/// </summary>
public enum AlignmentType
{
    Ctr,
    In
}
