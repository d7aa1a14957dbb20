/*
 * Line styles are numbered from 2, so default(LineStyleTemplate) names no member.
 */
using System;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public enum LineStyleTemplate
    {
        None = 2,
        Simple = 3,
        Double = 4,
        Dash = 5,
        Dotted = 6
    }
}
