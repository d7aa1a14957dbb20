/*
 * The child extents of a group transform: the same width and height as Extents, written as
 * a:chExt.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class ChExtents : Extents
    {
        public ChExtents()
        {
            _tagName = "a:chExt";
        }
    }
}
