using System.Collections.ObjectModel;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// The cellXfs element: the cell formats that cells refer to by index.
    /// </summary>
    public class CellFormats : Element
    {
        private Collection<DerivedCellFormat> _Formats = new Collection<DerivedCellFormat>();

        public CellFormats()
            : base("cellXfs")
        {
        }

        public Collection<DerivedCellFormat> Formats
        {
            get { return _Formats; }
        }

        /// <summary>
        /// Adds the format and returns its index (the first index if it is already there).
        /// </summary>
        public int Add(DerivedCellFormat f)
        {
            _Formats.Add(f);
            return _Formats.IndexOf(f);
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode p = base.Generate(parent);
            XmlUtility.AddAttributeToNode(p, "count", _Formats.Count.ToString());
            foreach (DerivedCellFormat f in _Formats)
            {
                f.Generate(p);
            }
            return p;
        }
    }
}
