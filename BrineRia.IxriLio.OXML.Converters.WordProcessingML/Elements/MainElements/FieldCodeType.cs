/*
 * Lists the field codes none, pagenumber, referenced and numberofpages; none is 0.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    public enum FieldCodeType
    {
        none,
        pagenumber,
        referenced,
        numberofpages
    }
}
