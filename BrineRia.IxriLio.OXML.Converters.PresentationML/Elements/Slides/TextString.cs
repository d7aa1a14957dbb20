/*
 * Writes an a:t element whose text is the value with invalid XML characters removed.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class TextString : Element
    {
        private string _Value;

        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public TextString()
            : base("a:t")
        { }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode tagNode = base.Generate(parent);
            // InnerText escapes markup characters, so text such as "<" is stored as character
            // data, not as elements.
            tagNode.InnerText = XmlUtility.removeInvalidXmlCharacters(_Value);
            return tagNode;
        }
    }
}
