using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// The is element of an inline string cell, holding its text in t.
    /// </summary>
    public class RichTextInline : Element
    {
        private string _Text;

        public RichTextInline(string text)
            : base("is")
        {
            _Text = text;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlNode t = XmlUtility.AddChildToNode(node, "t", _Text);
            // Leading or trailing spaces are kept only when asked for.
            if (_Text != null && _Text.Trim() != _Text)
            {
                XmlAttribute space = node.OwnerDocument.CreateAttribute("xml", "space", "http://www.w3.org/XML/1998/namespace");
                space.Value = "preserve";
                t.Attributes.Append(space);
            }
            return node;
        }
    }
}
