using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Inside vertical border.
    /// </summary>
    public class VerticalBorder : Border
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public VerticalBorder()
            : base("w:insideV")
        {
        }
    }
}
