/*
 * Writes a sheetPr element, with the outline properties nested inside when they are set.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// The sheetPr element, holding the outline settings of the sheet.
    /// </summary>
    public class SheetProperties : Element
    {
        private OutlineProperties _OutlineProperties;

        public SheetProperties()
            : base("sheetPr")
        {
        }

        public OutlineProperties OutlineProperties
        {
            get { return _OutlineProperties; }
            set { _OutlineProperties = value; }
        }

        /// <summary>
        /// Unlike HeaderFooter or PageMargins, this always creates the node, so an empty sheetPr
        /// appears when OutlineProperties is null.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            if (_OutlineProperties != null)
            {
                _OutlineProperties.Generate(node);
            }
            return node;
        }
    }
}
