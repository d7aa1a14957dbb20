/*
 * Writes one w:gridCol element whose w:w attribute is the width string exactly as stored.
 */
using System;
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    public class GridCol : Element
    {
        private string _width;

        public GridCol()
            : base("w:gridCol")
        {
            _width = string.Empty;
        }

        /// <summary>
        /// Get Width String
        /// </summary>
        public string Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode xnGridCol = null;
            // Width defaults to empty, so a column with no width set adds no node and Generate
            // returns null.
            if (!string.IsNullOrEmpty(_width))
            {
                xnGridCol = base.Generate(parent);
                // No parsing is done; a width of "2880" is written as w:w="2880".
                XmlUtility.AddAttributeToNode(xnGridCol, "w:w", _width);
            }
            return xnGridCol;
        }
    }
}
