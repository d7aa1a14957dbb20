/*
 * Named line-spacing presets, with NONE as the last member.
 */
using System;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public enum SpacingPresetType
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
