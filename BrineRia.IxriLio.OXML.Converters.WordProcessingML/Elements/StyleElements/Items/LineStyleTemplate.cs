/*
 * Lists the line style templates numbered from 2, matching LineStyle value for value.
 */
using System;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public enum LineStyleTemplate
    {
        None = 2,
        Simple,
        Double,
        Dash,
        Dotted
    }
}
