namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Summary description for CellTopBorder
    /// </summary>
    public class CellTopBorder : Border
    {
        /// <summary>
        /// Only the tag name sets which side this is. All other border behaviour comes from Border.
        /// </summary>
        public CellTopBorder()
            :
            base("w:top")
        { }
    }
}
