/*
 * Lists fifteen shape wrapping modes; with no explicit values, members number from zero in
 * declaration order, so reordering changes their values.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Wrapping mode for a shape.
    /// </summary>
    public enum WrappingMode
    {
        /// <summary>
        /// As value zero, None is what an unassigned WrappingMode field holds.
        /// </summary>
        None,
        Through,
        TopAndBottom,
        SquareBothSide,
        SquareLeft,
        SquareRight,
        SquareLargestSide,
        TightBothSide,
        TightLeft,
        TightRight,
        TightLargestSide,
        Irregular,
        SquareBothSideFiller,
        BehindText,
        Square
    }
}
