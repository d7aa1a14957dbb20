/*
 * Writes one paragraph element. The node is created under the parent, then the paragraph
 * properties are written, then each content item in list order, so the properties always come
 * before any run.
 */
using System.Collections.Generic;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class Paragraph : Element
    {
        private ParagraphProperties _Properties = new ParagraphProperties();
        private List<IParagraphContent> _TextRuns = new List<IParagraphContent>();

        public ParagraphProperties Properties
        {
            get { return _Properties; }
            set { _Properties = value; }
        }

        public List<IParagraphContent> TextRuns { get { return _TextRuns; } }

        public Paragraph()
            : base("a:p")
        {

        }

        public Paragraph(TextRun newTextRun)
            : this()
        {
            _TextRuns.Add( newTextRun ) ;
        }

        public override XmlNode Generate( XmlNode parent )
        {
            XmlNode _para = base.Generate( parent );
            // Properties is generated with no null check, so it must not be set to null. A new
            // paragraph already holds an empty ParagraphProperties.
            _Properties.Generate( _para);
            
            foreach (IParagraphContent content in _TextRuns)
                content.Generate( _para );

            return _para;
        }
    }
}
