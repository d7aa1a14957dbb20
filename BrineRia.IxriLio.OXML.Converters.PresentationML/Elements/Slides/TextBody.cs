/*
 * Writes a p:txBody element made of body properties, the list styles, and then each paragraph, in
 * that order. CurrentParagraph returns the last paragraph so a builder can keep appending runs to
 * it.
 */
using System.Collections.Generic;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class TextBody : Element
    {
        public TextBody()
            : base("p:txBody")
        {
        }

        private BodyProperties _Properties = new BodyProperties();
        
        public BodyProperties Properties
        {
            get { return _Properties; }
            set { _Properties = value; }
        }

        private TextListStyles _TxtStyles = new TextListStyles();

        public TextListStyles TxtStyles
        {
            get { return _TxtStyles; }
            set { _TxtStyles = value; }
        }

        private List<Paragraph> _Paragraphs = new List<Paragraph>();

        public List<Paragraph> Paragraphs
        {
            get { return _Paragraphs; }
            set { _Paragraphs = value; }
        }

        public Paragraph CurrentParagraph
        {
            get
            {
                // With no paragraphs there is no current paragraph, so null is returned rather
                // than an exception thrown.
                if (_Paragraphs.Count == 0)
                {
                    return null;
                }
                else
                {
                    return _Paragraphs[_Paragraphs.Count - 1];
                }
            }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode tagNode = base.Generate(parent);

            _Properties.Generate(tagNode);
            _TxtStyles.Generate(tagNode);

            // An empty body gets one paragraph whose run is a single space with FontSize set to
            // 100. The paragraph is added to _Paragraphs itself, so the body stays non-empty after
            // Generate. Because ShapeTree checks for empty bodies before its shapes generate, it
            // still sees such shapes as empty.
            if (_Paragraphs.Count == 0)
            {
                TextRun firstRun = new TextRun();

                firstRun.Properties.FontSize = 100;
                firstRun.TextString.Value = " ";

                _Paragraphs.Add(new Paragraph(firstRun));
            }

            foreach (Paragraph paragraph in _Paragraphs)
            {
                paragraph.Generate(tagNode);
            }

            return tagNode;
        }
    }
}
