namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// The shading pattern to use.
    /// </summary>
    public enum ShadingPatternType
    {
        /// <summary>
        /// No shading shall be displayed.
        /// </summary>
        nil = 0,
        /// <summary>
        /// Display only the foreground pattern over the background color
        /// </summary>
        clear = 1,
        /// <summary>
        /// Solid shading.
        /// </summary>
        solid = 2,
        /// <summary>
        /// The values are explicit and do not follow declaration order. Percentages take 15 to 37,
        /// and stripes and crosses take 3 to 14, with none repeated.
        /// </summary>
        pct5 = 15,
        pct10 = 16,
        pct12 = 17,
        pct15 = 18,
        pct20 = 19,
        pct25 = 20,
        pct30 = 21,
        pct35 = 22,
        pct37 = 23,
        pct40 = 24,
        pct45 = 25,
        pct50 = 26,
        pct55 = 27,
        pct60 = 28,
        pct62 = 29,
        pct65 = 30,
        pct70 = 31,
        pct75 = 32,
        pct80 = 33,
        pct85 = 34,
        pct87 = 35,
        pct90 = 36,
        pct95 = 37,
        /// <summary>
        /// Keep any new value clear of 0 to 37, which are all in use.
        /// </summary>
        horzStripe = 3,
        vertStripe = 4,
        reverseDiagStripe = 5,
        diagStripe = 6,
        horzCross = 7,
        diagCross = 8,
        thinHorzStripe = 9,
        thinVertStripe = 10,
        thinReverseDiagStripe = 11,
        thinDiagStripe = 12,
        thinHorzCross = 13,
        thinDiagCross = 14
    }
}
