/*
 * Writes one table part for the current sheet. The constructor draws the next table number from
 * PackageUtility, and that number fixes both the default name and the part path. Generate then
 * builds the table element with an autoFilter over the same range, one tableColumn per given name,
 * and the optional style.
 */
namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkSheetParts
{
    using System;
    using System.Collections.ObjectModel;
    using System.Xml;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Table;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

    /// <summary>
    /// A table part of the current sheet over a range such as "A1:C4", whose first row holds the
    /// column names. Add it to the sheet's SheetParts.
    /// </summary>
    public class SpreadSheetMLTable : SpreadSheetMLWorkSheetPart
    {
        private string _Reference;
        private Collection<string> _ColumnNames = new Collection<string>();
        private TableStyle _Style;

        public SpreadSheetMLTable(string reference, params string[] columnNames)
        {
            // The counter runs per package, so the first table gets "1", giving the name "Table1"
            // and the path "/xl/tables/table1.xml"; ResetIds restarts the counter for the next
            // package.
            _Id = PackageUtility.GenerateTableID().ToString();
            _Name = "Table" + _Id;
            _Reference = reference;
            foreach (string name in columnNames)
            {
                _ColumnNames.Add(name);
            }
            _uri = new Uri("/xl/tables/table" + _Id + ".xml", UriKind.Relative);
            _ContentType = Constants.ContentTypes.TableContentType;
            _RelationType = Constants.Namespaces.TableRelationshipNamespace;
        }

        /// <summary>
        /// Name of the table, unique in the workbook; "Table" and its number unless set.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            // Setting a new name leaves the part path unchanged, because the path keeps the
            // number.
            set { _Name = value; }
        }

        public TableStyle Style
        {
            get { return _Style; }
            set { _Style = value; }
        }

        protected override void Generate()
        {
            _Doc = XmlUtility.CreateDocument("table");
            XmlNode table = _Doc.DocumentElement;
            XmlUtility.AddAttributeToNode(table, "id", _Id);
            XmlUtility.AddAttributeToNode(table, "name", _Name);
            // The same string is written as both name and displayName.
            XmlUtility.AddAttributeToNode(table, "displayName", _Name);
            XmlUtility.AddAttributeToNode(table, "ref", _Reference);
            XmlNode filter = XmlUtility.AddChildToNode(table, "autoFilter");
            // The filter covers exactly the table's range, header row included.
            XmlUtility.AddAttributeToNode(filter, "ref", _Reference);
            XmlNode columns = XmlUtility.AddChildToNode(table, "tableColumns");
            // Names are written in the order given; with no names the count is "0" and no
            // tableColumn follows.
            XmlUtility.AddAttributeToNode(columns, "count", _ColumnNames.Count.ToString());
            for (int i = 0; i < _ColumnNames.Count; i++)
            {
                XmlNode column = XmlUtility.AddChildToNode(columns, "tableColumn");
                // Column ids count from 1, so the names "Id" and "Qty" get ids 1 and 2.
                XmlUtility.AddAttributeToNode(column, "id", (i + 1).ToString());
                XmlUtility.AddAttributeToNode(column, "name", _ColumnNames[i]);
            }
            // Without a style the table element gets no style child.
            if (_Style != null)
            {
                _Style.Generate(table);
            }
        }
    }
}
