using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Fonts of a run, w:rFonts, written with w:ascii and w:hAnsi while AsciiFont is set. A
    /// TextRunFont is the run's entry in the font table: AsciiFont names it, and Generate adds it
    /// to the fonts part.
    /// </summary>
    public class RunFonts : Element
    {
        private Font _TextRunFont;
        private string _AsciiFont;

        public RunFonts()
            : base("w:rFonts")
        {
        }

        public Font TextRunFont
        {
            get { return _TextRunFont; }
            set { _TextRunFont = value; }
        }

        public string AsciiFont
        {
            get { return _AsciiFont; }
            set
            {
                _AsciiFont = value;
                if (_TextRunFont != null)
                {
                    _TextRunFont.FontName = value;
                }
            }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            if (!string.IsNullOrEmpty(_AsciiFont))
            {
                node = base.Generate(parent);
                XmlUtility.AddAttributeToNode(node, "w:ascii", _AsciiFont);
                XmlUtility.AddAttributeToNode(node, "w:hAnsi", _AsciiFont);
            }
            if (_TextRunFont != null && !string.IsNullOrEmpty(_TextRunFont.FontName))
            {
                WordProcessingMLFonts.GetInstance().AddFont(_TextRunFont);
            }
            return node;
        }
    }
}
