/*
 * Passes w:r to the base but overrides Generate to return null without touching the parent, so it
 * never contributes any XML.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    public class CircleTextBegin : Element 
    {
        public CircleTextBegin()
            : base("w:r")
        {
        }

        public override XmlNode Generate(XmlNode parent)
        {
            return null;
        }
    }
}
