/*
 * Records the page margins of a sheet as nullable values, so that set and unset can be told apart,
 * and writes them as attributes of a pageMargins child of the parent.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// The pageMargins element, in inches. Nothing is written until a margin is set; then all six
    /// are written, the unset ones with the usual defaults.
    /// </summary>
    public class PageMargins : Element
    {
        private double? _Left;
        private double? _Right;
        private double? _Top;
        private double? _Bottom;
        private double? _Header;
        private double? _Footer;

        public PageMargins()
            : base("pageMargins")
        {
        }

        /// <summary>
        /// Reading a margin that was never set throws InvalidOperationException, because the getter
        /// takes Value of a null nullable; only Generate supplies defaults.
        /// </summary>
        public double Left { get { return _Left.Value; } set { _Left = value; } }

        public double Right { get { return _Right.Value; } set { _Right = value; } }

        public double Top { get { return _Top.Value; } set { _Top = value; } }

        public double Bottom { get { return _Bottom.Value; } set { _Bottom = value; } }

        public double Header { get { return _Header.Value; } set { _Header = value; } }

        public double Footer { get { return _Footer.Value; } set { _Footer = value; } }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            // Example: setting only Left to 1 gives left 1, right 0.7, top 0.75, bottom 0.75,
            // header 0.3 and footer 0.3.
            if (_Left.HasValue || _Right.HasValue || _Top.HasValue || _Bottom.HasValue || _Header.HasValue || _Footer.HasValue)
            {
                node = base.Generate(parent);
                // The attributes go in the order left, right, top, bottom, header, footer. The
                // defaults are applied only while writing and are not stored, so unset margins
                // still throw when read afterwards.
                XmlUtility.AddAttributeToNode(node, "left", PackageUtility.EnsureInvariantCulture(_Left ?? 0.7));
                XmlUtility.AddAttributeToNode(node, "right", PackageUtility.EnsureInvariantCulture(_Right ?? 0.7));
                XmlUtility.AddAttributeToNode(node, "top", PackageUtility.EnsureInvariantCulture(_Top ?? 0.75));
                XmlUtility.AddAttributeToNode(node, "bottom", PackageUtility.EnsureInvariantCulture(_Bottom ?? 0.75));
                XmlUtility.AddAttributeToNode(node, "header", PackageUtility.EnsureInvariantCulture(_Header ?? 0.3));
                XmlUtility.AddAttributeToNode(node, "footer", PackageUtility.EnsureInvariantCulture(_Footer ?? 0.3));
            }
            return node;
        }
    }
}
