namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// The data type of a cell (t attribute); the names are written as they stand.
    /// </summary>
    public enum CellType
    {
        /// <summary>Boolean.</summary>
        b,
        /// <summary>Error.</summary>
        e,
        /// <summary>Inline string (the text is in the cell's is element).</summary>
        inlineStr,
        /// <summary>Number.</summary>
        n,
        /// <summary>Shared string.</summary>
        s,
        /// <summary>Formula string.</summary>
        str
    }
}
