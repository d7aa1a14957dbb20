/*
 * Gathers a row's cannot-split and height settings into w:trPr, with each element writing its own
 * child, and returns null instead of an empty node when neither is set.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Row properties, "w:trPr": cannot-split flag and height. Nothing is written when neither is set.
    /// </summary>
    public class RowProperties : Element
    {
        private RowBreak _cantSplit;
        private RowHeight _height;

        public RowProperties()
            : base("w:trPr")
        {
        }

        public RowBreak CantSplit
        {
            get { return _cantSplit; }
            set { _cantSplit = value; }
        }

        public RowHeight Height
        {
            get { return _height; }
            set { _height = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            // When neither is set, callers receive null and must not append under the result. When
            // both are set, the cannot-split child is written first.
            if (_cantSplit != null || _height != null)
            {
                node = base.Generate(parent);
                if (_cantSplit != null)
                {
                    _cantSplit.Generate(node);
                }
                if (_height != null)
                {
                    _height.Generate(node);
                }
            }
            return node;
        }
    }
}
