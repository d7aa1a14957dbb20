/*
 * Writes a theme font category (a:majorFont or a:minorFont) followed by one child per font in the
 * Fonts list. The category constructor picks the tag and seeds four default fonts. An empty tag
 * suppresses output entirely.
 */
using System.Collections.Generic;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class FontCategory : Element
    {
        private List<IFont> _Fonts = new List<IFont>();

        public List<IFont> Fonts
        {
            get { return _Fonts; }
        }

        /// <summary>
        /// The parameterless form leaves the tag empty and the font list empty. Generate then
        /// writes nothing until _tagName is set.
        /// </summary>
        public FontCategory()
            : base("")
        {

        }

        public FontCategory(FontCategoryType fontType)
            : this()
        {
            // A value other than Major or Minor leaves the tag empty, yet the default fonts are
            // still added.
            switch (fontType)
            {
                case FontCategoryType.Major:
                    _tagName = "a:majorFont";
                    break;
                case FontCategoryType.Minor:
                    _tagName = "a:minorFont";
                    break;
            }
            InitializeDefaultFontSet();
        }

        private void InitializeDefaultFontSet()
        {
            // The fonts are seeded in this order (latin, ea, cs, then an Arab-script font), and
            // Generate writes them in list order.
            _Fonts.Add(new Font(FontType.latin, "Calibri", null));
            _Fonts.Add(new Font(FontType.ea, "", null));
            _Fonts.Add(new Font(FontType.cs, "", null));
            _Fonts.Add(new Font(FontType.font, "Arial", "Arab"));
        }

        public override XmlNode Generate(XmlNode parent)
        {
            // An empty tag means no category was chosen, so the method returns null and adds no
            // node.
            if (string.IsNullOrEmpty(_tagName))
            {
                return null;
            }

            XmlNode m_tagNode = base.Generate(parent);

            foreach (IFont font in _Fonts)
            {
                font.Generate(m_tagNode);
            }
    
            return m_tagNode;
        }
    }
}
