using System.Collections.ObjectModel;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// The palette of the workbook (indexedColors); a Color with ReferencedColorIndex takes its
    /// value from here.
    /// </summary>
    public class IndexedColors : Element
    {
        private Collection<Color> _ColorsCollection = new Collection<Color>();

        public IndexedColors()
            : base("indexedColors")
        {
        }

        public Collection<Color> ColorsCollection
        {
            get { return _ColorsCollection; }
        }

        /// <summary>
        /// Nothing is written while the palette is empty.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            if (_ColorsCollection.Count > 0)
            {
                node = base.Generate(parent);
                foreach (Color c in _ColorsCollection)
                {
                    c.Generate("rgbColor", node);
                }
            }
            return node;
        }
    }
}
