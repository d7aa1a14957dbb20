/*
 * Lists the justification values; numbering (left 1, center 2, right 3) differs from declaration
 * order.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public enum JustifyType
    {
        left = 1,
        right = 3,
        center = 2,
        /// <summary>
        /// Justified
        /// </summary>
        both = 4
    }
}
