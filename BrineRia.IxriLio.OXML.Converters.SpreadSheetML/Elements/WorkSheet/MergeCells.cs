/*
 * Gathers MergeCell entries one at a time and writes them under a single mergeCells element whose
 * count attribute equals the number added.
 */
using System.Collections.ObjectModel;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// The mergeCells element; nothing is written while it holds no range.
    /// </summary>
    public class MergeCells : Element
    {
        /// <summary>
        /// Duplicates are not checked: each Add appends, and the entries are written in the order
        /// added.
        /// </summary>
        private Collection<MergeCell> _Cells = new Collection<MergeCell>();

        public MergeCells()
            : base("mergeCells")
        {
        }

        public void Add(MergeCell cell)
        {
            _Cells.Add(cell);
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            // With no entries Generate returns null and adds nothing to the parent.
            if (_Cells.Count > 0)
            {
                node = base.Generate(parent);
                XmlUtility.AddAttributeToNode(node, "count", _Cells.Count.ToString());
                foreach (MergeCell c in _Cells)
                {
                    c.Generate(node);
                }
            }
            return node;
        }
    }
}
