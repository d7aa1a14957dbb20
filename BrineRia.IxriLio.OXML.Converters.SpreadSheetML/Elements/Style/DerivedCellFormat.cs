using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// A cell format (xf in cellXfs) that a cell refers to by Id; it is based on the cell style
    /// format MainStyleRef (xfId).
    /// </summary>
    public class DerivedCellFormat : MainCellFormat
    {
        private int _Id;
        private int _MainStyleRef;
        private int _AlvivioStyleRef;

        /// <summary>
        /// Index of this format in the cell formats, written as the cell's s attribute.
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public int MainStyleRef
        {
            get { return _MainStyleRef; }
            set { _MainStyleRef = value; }
        }

        /// <summary>
        /// An outside style number by which cells with an ExternalStyleRef find this format.
        /// </summary>
        public int AlvivioStyleRef
        {
            get { return _AlvivioStyleRef; }
            set { _AlvivioStyleRef = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode xf = base.Generate(parent);
            XmlUtility.AddAttributeToNode(xf, "xfId", _MainStyleRef.ToString());
            return xf;
        }
    }
}
