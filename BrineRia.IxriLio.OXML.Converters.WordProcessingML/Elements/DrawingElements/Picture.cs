/*
 * Represents the w:pict element and adds nothing to the behavior inherited from Element.
 */
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class Picture : Element
    {
        public Picture()
            : base("w:pict")
        { 
        }

    }
}
