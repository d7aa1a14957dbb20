/*
 * Lists the line-spacing modes Single through Multiple, with NONE last as value 6.
 */
using System;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public enum LineSpacing
    {
        Single,
        Double,
        OneAndaHalf,
        AtLeast,
        Exactly,
        Multiple,
        NONE
    }
}
