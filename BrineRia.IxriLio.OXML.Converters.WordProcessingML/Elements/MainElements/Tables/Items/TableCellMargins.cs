/*
 * Writes a w:tblCellMar node holding up to four margin children. Every side uses the same
 * MarginBase type, and Generate assigns the side's tag just before writing it, in the sequence
 * top, left, bottom, right.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    public class TableCellMargins : Element
    {
        /// <summary>
        /// Each margin is optional; a null side is simply left out of the output.
        /// </summary>
        MarginBase _TopMargin;
        MarginBase _LeftMargin;
        MarginBase _BottomMargin;
        MarginBase _RightMargin;

        public TableCellMargins()
            : base("w:tblCellMar")
        {
        }

        public MarginBase TopMargin
        {
            get { return _TopMargin; }
            set { _TopMargin = value; }
        }
        public MarginBase LeftMargin
        {
            get { return _LeftMargin; }
            set { _LeftMargin = value; }
        }
        public MarginBase BottomMargin
        {
            get { return _BottomMargin; }
            set { _BottomMargin = value; }
        }
        public MarginBase RightMargin
        {
            get { return _RightMargin; }
            set { _RightMargin = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            // The container is always appended, even when all four margins are null, so an empty
            // w:tblCellMar can be produced.
            XmlNode xnCellMargins = base.Generate(parent);
            if (_TopMargin != null)
            {
                // The tag set here stays on the MarginBase object after Generate returns, whatever
                // tag it had before.
                _TopMargin.TagName = "w:top";
                _TopMargin.Generate(xnCellMargins);
            }
            if (_LeftMargin != null)
            {
                _LeftMargin.TagName = "w:left";
                _LeftMargin.Generate(xnCellMargins);
            }
            if (_BottomMargin != null)
            {
                _BottomMargin.TagName = "w:bottom";
                _BottomMargin.Generate(xnCellMargins);
            }
            if (_RightMargin != null)
            {
                _RightMargin.TagName = "w:right";
                _RightMargin.Generate(xnCellMargins);
            }
            return xnCellMargins;
        }

    }
}
