/*
 * Records a sheet's paper size number and orientation text and writes whichever of them is set as
 * an attribute of pageSetup.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// The pageSetup element: paper size (1 letter, 9 A4...) and orientation ("portrait" or
    /// "landscape"). Nothing is written while both are unset.
    /// </summary>
    public class PageSetup : Element
    {
        private int? _PaperSize;
        private string _Orientation;

        public PageSetup()
            : base("pageSetup")
        {
        }

        /// <summary>
        /// The getter takes Value of a nullable, so reading PaperSize before it is set throws
        /// InvalidOperationException.
        /// </summary>
        public int PaperSize
        {
            get { return _PaperSize.Value; }
            set { _PaperSize = value; }
        }

        /// <summary>
        /// The orientation is written verbatim; nothing limits it to portrait or landscape.
        /// </summary>
        public string Orientation
        {
            get { return _Orientation; }
            set { _Orientation = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            // Returns null when neither is set; with only one set, only that attribute appears.
            if (_PaperSize.HasValue || _Orientation != null)
            {
                node = base.Generate(parent);
                if (_PaperSize.HasValue) { XmlUtility.AddAttributeToNode(node, "paperSize", _PaperSize.Value.ToString()); }
                if (_Orientation != null) { XmlUtility.AddAttributeToNode(node, "orientation", _Orientation); }
            }
            return node;
        }
    }
}
