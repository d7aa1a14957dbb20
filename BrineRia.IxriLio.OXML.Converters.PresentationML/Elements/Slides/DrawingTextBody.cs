/*
 * The text body of a table cell: the same body properties, list styles and paragraphs as TextBody,
 * written as a:txBody.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class DrawingTextBody : TextBody
    {
        public DrawingTextBody()
        {
            _tagName = "a:txBody";
        }
    }
}
