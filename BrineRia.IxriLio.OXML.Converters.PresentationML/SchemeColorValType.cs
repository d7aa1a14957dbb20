/// <summary>
/// Scheme colour names; bg1 matches the string that PresentationMLNormalSlide passes to
/// SchemeColor.
/// </summary>
public enum SchemeColorValType
{
    bg1,
    tx1,
    bg2,
    tx2,
    accent1,
    accent2,
    accent3,
    accent4,
    accent5,
    accent6,
    hlink,
    folHlink,
    phClr,
    dk1,
    lt1,
    dk2,
    lt2
}
