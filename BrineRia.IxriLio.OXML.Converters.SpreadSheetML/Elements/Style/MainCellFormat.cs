using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// A cell format record (xf): the font, fill, border and number format it uses, written as
    /// their indexes in the styles part, and its alignment. Parts left null take index 0.
    /// </summary>
    public class MainCellFormat : Element
    {
        private Font _Font;
        private Fill _Fill;
        private Border _Border;
        private NumberFormat _NumberFormat;
        private Alignment _Alignment;

        public MainCellFormat()
            : base("xf")
        {
        }

        public Font Font
        {
            get { return _Font; }
            set { _Font = value; }
        }

        public Fill Fill
        {
            get { return _Fill; }
            set { _Fill = value; }
        }

        public Border Border
        {
            get { return _Border; }
            set { _Border = value; }
        }

        public NumberFormat NumberFormat
        {
            get { return _NumberFormat; }
            set { _NumberFormat = value; }
        }

        public Alignment Alignment
        {
            get { return _Alignment; }
            set { _Alignment = value; }
        }

        /// <summary>
        /// The font, fill, border and number format must be registered in the styles part first
        /// (SpreadSheetMLStyles does so when it is generated).
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            SpreadSheetMLStyles styles = SpreadSheetMLStyles.GetInstance();
            XmlNode xf = base.Generate(parent);
            XmlUtility.AddAttributeToNode(xf, "numFmtId", _NumberFormat != null ? _NumberFormat.Id.ToString() : "0");
            XmlUtility.AddAttributeToNode(xf, "fontId", _Font != null ? styles.Fonts.IndexOf(_Font).ToString() : "0");
            XmlUtility.AddAttributeToNode(xf, "fillId", _Fill != null ? styles.Fills.IndexOf(_Fill).ToString() : "0");
            XmlUtility.AddAttributeToNode(xf, "borderId", _Border != null ? _Border.Id.ToString() : "0");
            if (_NumberFormat != null) { XmlUtility.AddAttributeToNode(xf, "applyNumberFormat", "1"); }
            if (_Font != null) { XmlUtility.AddAttributeToNode(xf, "applyFont", "1"); }
            if (_Fill != null) { XmlUtility.AddAttributeToNode(xf, "applyFill", "1"); }
            if (_Border != null) { XmlUtility.AddAttributeToNode(xf, "applyBorder", "1"); }
            if (_Alignment != null)
            {
                XmlUtility.AddAttributeToNode(xf, "applyAlignment", "1");
                _Alignment.Generate(xf);
            }
            return xf;
        }
    }
}
