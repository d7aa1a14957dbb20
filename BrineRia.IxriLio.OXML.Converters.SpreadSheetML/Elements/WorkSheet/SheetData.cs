/*
 * Holds the rows of one worksheet and writes them out as a sheetData element. Rows added through
 * AddRow receive the sheet currently set as ParentSheet. Generate writes the element first and
 * then each row under it, in the order the rows were added.
 */
using System.Collections.ObjectModel;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    public class SheetData : Element
    {
        #region Fields (3) 

        private SpreadSheetMLWorkSheet _ParentSheet;
        private Collection<Row> _SheetRows = new Collection<Row>();

        #endregion Fields 

        #region Constructors (1) 

        public SheetData()
            : base("sheetData")
        {
        }

        #endregion Constructors 

        #region Properties (2) 

        public Collection<Row> Rows
        {
            get { return _SheetRows; }
        }

        public SpreadSheetMLWorkSheet ParentSheet
        {
            get { return _ParentSheet; }
            internal set { _ParentSheet = value; }
        }

        #endregion Properties 

        #region Methods (2) 

        // Public Methods (2) 

        public void AddRow(Row r)
        {
            _SheetRows.Add(r);
            // The row takes the parent sheet held at the time of the call, so ParentSheet needs to
            // be set before rows are added. Rows added straight to the Rows collection skip this
            // assignment.
            r.ParentSheet = this._ParentSheet;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode _data = base.Generate(parent);

            foreach (Row r in _SheetRows)
            {
                r.Generate(_data);
            }
            return _data;
        }

        #endregion Methods 


    }
}
