/*
 * Writes an a:r run with its properties first and its text second, as the run element requires.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class TextRun : Element, IParagraphContent
    {
        public TextRun()
            : base("a:r")
        {
        }

        private TextRunProperties _Properties = new TextRunProperties();

        public TextRunProperties Properties
        {
            get { return _Properties; }
            set { _Properties = value; }
        }

        private TextString _TextString = new TextString();

        public TextString TextString
        {
            get { return _TextString; }
            set { _TextString = value; }
        }


        public override XmlNode Generate(XmlNode parent)
        {
            // The properties are written before the text, so a:rPr comes before a:t in the output.
            System.Xml.XmlNode tagNode = base.Generate(parent);
            _Properties.Generate(tagNode);
            _TextString.Generate(tagNode);
            return tagNode;
        }
    }
}
