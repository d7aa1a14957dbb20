/*
 * Default run properties of a paragraph style: the same attributes as TextRunProperties, written
 * as a:defRPr.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class DefaultTextRunProperties : TextRunProperties
    {
        public DefaultTextRunProperties()
        {
            _tagName = "a:defRPr";
        }
    }
}
