/*
 * Lists the drop-cap modes none, drop and margin, numbered 0 to 2.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public enum DropCap
    {
        none,
        drop,
        margin
    }
}
