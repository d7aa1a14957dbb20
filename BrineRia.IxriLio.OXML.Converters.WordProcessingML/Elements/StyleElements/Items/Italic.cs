/*
 * Declares w:i for runs; while unset it writes nothing and returns null, through the ValueElement
 * base.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Italic text, w:i.
    /// </summary>
    public class Italic : ValueElement<bool>
    {
        public Italic() : base("w:i") { }

        public Italic(bool val) : this() { Value = val; }
    }
}
