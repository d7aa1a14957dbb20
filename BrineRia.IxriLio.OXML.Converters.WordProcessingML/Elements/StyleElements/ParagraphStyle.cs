/*
 * A Style built with "paragraph" passed to its base. It adds an optional w:default attribute, then
 * writes its paragraph properties and run properties, in that sequence, as children of the style
 * node.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements
{
    public class ParagraphStyle : Style
    {

        private string _Default;
        public string Default
        {
            get { return _Default; }
            set { _Default = value; }
        }

        private ParagraphProperties _ParProperites;

        public ParagraphProperties ParProperites
        {
            get { return _ParProperites; }
            set { _ParProperites = value; }
        }


        private RunProperties _RunProperty;

        public RunProperties RunProperty
        {
            get { return _RunProperty; }
            set { _RunProperty = value; }
        }


        public ParagraphStyle()
            : base("paragraph")
        {
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode xnStyle = base.Generate(parent);
            // The attribute is added whenever Default is non-null, so an empty string is still
            // written as w:default="".
            if (Default != null)
            {
                XmlUtility.AddAttributeToNode(xnStyle, "w:default", _Default);
            }

            // Paragraph properties go before run properties; either may be null and is then left
            // out.
            if (_ParProperites != null)
            {
                ParProperites.Generate(xnStyle);
            }

            if (_RunProperty != null)
            {
                RunProperty.Generate(xnStyle);
            }
            return xnStyle;
        }

    }
}
