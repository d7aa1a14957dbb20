/// <summary>
/// Capitalisation modes none, small and all, with none as the default value.
/// </summary>
public enum TextCapTypes
{
    none,
    small,
    all
}
