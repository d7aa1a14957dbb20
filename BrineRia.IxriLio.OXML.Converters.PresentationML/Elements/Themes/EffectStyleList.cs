/*
 * Holds effect styles in insertion order and writes them under an a:effectStyleLst element.
 */
using System.Collections.ObjectModel;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class EffectStyleList : Element
    {
        private Collection<EffectStyle> _EffectStyles = new Collection<EffectStyle>();

        public EffectStyleList()
            : base("a:effectStyleLst")
        { }

        public Collection<EffectStyle> EffectStyles
        {
            get { return _EffectStyles; }
        }

        public void AddEffectStyle(EffectStyle newEffectStyle)
        {
            _EffectStyles.Add(newEffectStyle);
        }

        /// <summary>
        /// Returns the most recently added style, or null when the list is empty.
        /// </summary>
        public EffectStyle CurrentEffectStyle
        {
            get
            { return _EffectStyles.Count > 0 ? _EffectStyles[_EffectStyles.Count - 1] : null; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            // The list element is always written, even when it has no styles.
            XmlNode tagNode = base.Generate(parent);

            foreach (EffectStyle effectStyle in _EffectStyles)
            {
                effectStyle.Generate(tagNode);
            }
            return tagNode;
        }
    }
}
