/*
 * Declares the a:cxnLst element with no attributes or children of its own, relying entirely on the
 * inherited Element behavior.
 */
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class ShapeConnectionSites : Element
    {
        public ShapeConnectionSites() : base("a:cxnLst") 
        {
        }
    }
}
