/*
 * Lists the table layout modes: Autofit, which is 0, and Fixed, which is 1.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    public enum TableLayoutType
    {
        Autofit,
        Fixed
    }
}
