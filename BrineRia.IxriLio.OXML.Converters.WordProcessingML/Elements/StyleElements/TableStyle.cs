/*
 * Defines a style built by passing "table" to the Style base constructor; its Generate only
 * delegates to Style and returns the resulting node.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements
{
    public class TableStyle : Style
    {
        public TableStyle() : base ("table") 
        {
        }
        
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);

            return node;
        }
    }
}
