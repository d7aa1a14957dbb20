/*
 * Writes an a:fillRef element with an optional idx attribute and an optional scheme colour child.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class FillReference : Element
    {
        public FillReference()
            : base("a:fillRef")
        {
        }

        string _Index;

        public string Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        SchemeColor _SchemeColor;

        public SchemeColor SchemeColor
        {
            get { return _SchemeColor; }
            set { _SchemeColor = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            // The element is always written, even when neither the index nor the colour is set.
            XmlNode tagNode = base.Generate(parent);

            // A null or empty index leaves the idx attribute out rather than writing an empty
            // value.
            if (!string.IsNullOrEmpty(_Index))
            {
                XmlUtility.AddAttributeToNode(tagNode, "idx", _Index);
            }

            if (_SchemeColor != null)
            {
                _SchemeColor.Generate(tagNode);
            }

            return tagNode;
        }
    }
}
