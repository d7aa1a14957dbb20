/*
 * Keeps the odd-page header and footer strings of a sheet and writes them as oddHeader and
 * oddFooter children of a headerFooter element.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// The headerFooter element: the printed header and footer text (with codes such as &amp;P).
    /// Nothing is written while both are unset.
    /// </summary>
    public class HeaderFooter : Element
    {
        private string _OddHeader;
        private string _OddFooter;

        public HeaderFooter()
            : base("headerFooter")
        {
        }

        public string OddHeader
        {
            get { return _OddHeader; }
            set { _OddHeader = value; }
        }

        public string OddFooter
        {
            get { return _OddFooter; }
            set { _OddFooter = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            // Returns null when both strings are null, so callers get no node back; an empty
            // string counts as set and still produces the element.
            XmlNode node = null;
            if (_OddHeader != null || _OddFooter != null)
            {
                node = base.Generate(parent);
                // Each child is added only for a non-null string, header before footer, and the
                // text is written as is, codes included.
                if (_OddHeader != null) { XmlUtility.AddChildToNode(node, "oddHeader", _OddHeader); }
                if (_OddFooter != null) { XmlUtility.AddChildToNode(node, "oddFooter", _OddFooter); }
            }
            return node;
        }
    }
}
