/*
 * Declares w:dstrike; the ValueElement base writes w:val as lowercase "true" or "false", and
 * nothing until set.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Double strikethrough, w:dstrike.
    /// </summary>
    public class DoubleStrike : ValueElement<bool>
    {
        public DoubleStrike() : base("w:dstrike") { }

        public DoubleStrike(bool val) : this() { Value = val; }
    }
}
