/*
 * Lists the line styles numbered from 2, so None is 2 and Dotted is 6.
 */
using System;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public enum LineStyle
    {
        None = 2,
        Single,
        Double,
        Dashed,
        Dotted
    }
}
