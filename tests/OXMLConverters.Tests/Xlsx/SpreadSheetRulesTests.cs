/*
 * Checks the rules the .xlsx writer keeps beneath its jobs: the order of worksheet elements,
 * listing each style piece only once with fixed default positions, color conversion, outside style
 * numbers, picture end-point arithmetic, number text that ignores culture, numbering that restarts
 * per package, and merge references. Most tests build a package in a lambda passed to Write, using
 * shared instances such as SpreadSheetMLStyles.GetInstance and getCurrentSheetDrawing, then read
 * parts back as XML. Sheet1 and Styles open the package, take one root element and close it again,
 * so the assertions run on elements that outlive the package. The Xlsx collection keeps these
 * tests from running at the same time as the job tests.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.DrawingParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkSheetParts;
using Xunit;
using static OXMLConverters.Tests.Xlsx.XlsxTestPackage;

namespace OXMLConverters.Tests.Xlsx
{
    /// <summary>The rules, branches and error paths the jobs rest on.</summary>
    [Collection("Xlsx")]
    public class SpreadSheetRulesTests
    {
        /// <summary>
        /// These are the same image bytes as in the job tests, used wherever a picture is needed.
        /// </summary>
        private static readonly byte[] Png = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

        /// <summary>
        /// Returns the first worksheet's root element. The package is already closed when the
        /// caller reads it.
        /// </summary>
        private static XElement Sheet1(string path)
        {
            using (Package saved = Open(path))
            {
                return Xml(saved, "/xl/worksheets/sheet1.xml").Root;
            }
        }

        /// <summary>
        /// Reads styles from the fixed /xl/styles.xml name rather than through the workbook
        /// relationship, which the job tests already follow.
        /// </summary>
        private static XElement Styles(string path)
        {
            using (Package saved = Open(path))
            {
                return Xml(saved, "/xl/styles.xml").Root;
            }
        }

        [Fact]
        public void Worksheet_EverythingSet_ElementsFollowSchemaOrderAndLinkResolves()
        {
            string path = Write(() =>
            {
                SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                sheet.Properties = new SheetProperties();
                sheet.Properties.OutlineProperties = new OutlineProperties();
                // SummaryBelow and AppStyles are written as summaryBelow and applyStyles on
                // outlinePr.
                sheet.Properties.OutlineProperties.SummaryBelow = false;
                sheet.Properties.OutlineProperties.AppStyles = true;
                sheet.SheetFormatProperties = new SheetFormatProperties();
                sheet.SheetFormatProperties.DefaultRowHeight = 18;
                sheet.AddColumn(new Column(1, 1, 10));
                // The second column definition spans columns 2 to 28. Column 28 is AB: Z is 26, AA
                // 27 and AB 28.
                sheet.AddColumn(new Column(2, 28, 10));
                for (int i = 1; i <= 3; i++)
                {
                    sheet.Data.AddRow(new Row(i));
                }
                sheet.MergeCells.Add(new MergeCell("A1:B1"));
                // The hyperlink becomes an external relationship of the sheet rather than a part.
                sheet.AddHyperlink(new SpreadSheetMLHyperlink("A2", "https://example.org/"));
                sheet.PageMargins.Left = 1;
                sheet.PageSetup.Orientation = "landscape";
                sheet.HeaderFooter.OddFooter = "&P";
                SpreadSheetMLDrawing drawing = SpreadSheetMLDrawing.getCurrentSheetDrawing();
                sheet.DrawingPart = drawing;
                SpreadSheetMLImage image = new SpreadSheetMLImage(Png, "png");
                drawing.DrawingParts.Add(image);
                drawing.AddAnchor(SpreadSheetJobsTests.Anchor(image, 0, 0, 10, 10));
                // With the hyperlink, the drawing and the table, the sheet has three
                // relationships.
                sheet.SheetParts.Add(new SpreadSheetMLTable("A1:A3", "X"));
            });
            using (Package saved = Open(path))
            {
                PackagePart part = saved.GetPart(new Uri("/xl/worksheets/sheet1.xml", UriKind.Relative));
                XElement root = Xml(part).Root;
                // Every optional element is set so that each one appears, and they must come in
                // the schema's sequence, with drawing before tableParts at the end.
                Assert.Equal(new[] { "sheetPr", "dimension", "sheetFormatPr", "cols", "sheetData", "mergeCells", "hyperlinks",
                    "pageMargins", "pageSetup", "headerFooter", "drawing", "tableParts" }, root.Elements().Select(e => e.Name.LocalName));
                // The last column's maximum (28) and the row count (3) give the dimension.
                Assert.Equal("A1:AB3", (string)root.Element(S + "dimension").Attribute("ref"));
                Assert.Equal("18", (string)root.Element(S + "sheetFormatPr").Attribute("defaultRowHeight"));
                Assert.Equal("A1:B1", (string)root.Element(S + "mergeCells").Element(S + "mergeCell").Attribute("ref"));
                Assert.Equal("false", (string)root.Element(S + "sheetPr").Element(S + "outlinePr").Attribute("summaryBelow"));
                Assert.Equal("true", (string)root.Element(S + "sheetPr").Element(S + "outlinePr").Attribute("applyStyles"));
                string linkId = (string)root.Element(S + "hyperlinks").Element(S + "hyperlink").Attribute(R + "id");
                PackageRelationship link = part.GetRelationship(linkId);
                // The link target is marked External, which keeps package validation from looking
                // for a part.
                Assert.Equal(TargetMode.External, link.TargetMode);
                Assert.Equal("https://example.org/", link.TargetUri.ToString());
                // Ids of the sheet's relationships are counted per sheet and never repeat.
                Assert.Equal(3, part.GetRelationships().Select(r => r.Id).Distinct().Count());
            }
            File.Delete(path);
        }

        [Fact]
        public void Worksheet_NothingSet_WritesOnlyTheRequiredElements()
        {
            // Constructing the sheet alone gives a package with one empty worksheet.
            string path = Write(() => new SpreadSheetMLWorkSheet());
            XElement root = Sheet1(path);
            // The root was read before the delete, so the file can go before the assertions.
            File.Delete(path);
            Assert.Equal(new[] { "dimension", "sheetFormatPr", "sheetData" }, root.Elements().Select(e => e.Name.LocalName));
            // With no columns or rows, the dimension falls back to the single cell A1 and the
            // default row height to 15.
            Assert.Equal("A1:A1", (string)root.Element(S + "dimension").Attribute("ref"));
            Assert.Equal("15", (string)root.Element(S + "sheetFormatPr").Attribute("defaultRowHeight"));
        }

        [Fact]
        public void Styles_EqualPartsAreListedOnceAndDefaultsKeepIndexZero()
        {
            string path = Write(() =>
            {
                SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                Row row = new Row(1);
                // Two formats share the code 0.0 and one uses 0.00. Custom ids therefore come out
                // as 164 and 165, with the repeated code reusing 164.
                string[] codes = { "0.0", "0.0", "0.00" };
                for (int i = 0; i < 3; i++)
                {
                    DerivedCellFormat f = new DerivedCellFormat();
                    // All three formats share one font, one fill and one border, and each of these
                    // must be listed only once.
                    f.Font = new Font(new FontName("Arial"), new FontSize(9), null, null);
                    f.Fill = new Fill(new Color("FF00FF00"));
                    f.Border = new Border();
                    f.Border.BorderTop.Style = BorderStyleValues.dashed;
                    f.NumberFormat = new NumberFormat(codes[i]);
                    Cell c = Number("A" + (i + 1), i);
                    c.Style = f;
                    row.AddCell(c);
                }
                DerivedCellFormat plain = new DerivedCellFormat();
                // This format matches the defaults, so its font and border resolve to index 0
                // instead of adding entries.
                plain.Font = new Font(new FontName("Calibri"), new FontSize(11), null, new FontFamily(2));
                plain.Border = new Border();
                // 14 is a built-in format id: it is used as is and never enters numFmts.
                plain.NumberFormat = new NumberFormat(14);
                Cell d = Number("D1", 1);
                d.Style = plain;
                row.AddCell(d);
                sheet.Data.AddRow(row);
            });
            XElement styles = Styles(path);
            XElement[] xfs = styles.Element(S + "cellXfs").Elements(S + "xf").ToArray();
            Assert.Equal(xfs.Length.ToString(), (string)styles.Element(S + "cellXfs").Attribute("count"));
            // Fonts hold the default plus Arial 9. Fills hold two leading entries plus the green
            // one, hence fillId 2. Borders hold the default plus the dashed top.
            Assert.Equal(2, styles.Element(S + "fonts").Elements().Count());
            Assert.Equal(3, styles.Element(S + "fills").Elements().Count());
            Assert.Equal(2, styles.Element(S + "borders").Elements().Count());
            Assert.Equal(new[] { "164", "165" }, styles.Element(S + "numFmts").Elements().Select(n => (string)n.Attribute("numFmtId")));
            // Skip(1) passes over the default xf at position 0. The four cells' formats follow in
            // the order the cells were added.
            Assert.Equal(new[] { "164", "164", "165", "14" }, xfs.Skip(1).Select(x => (string)x.Attribute("numFmtId")));
            Assert.Equal(new[] { "1", "1", "1", "0" }, xfs.Skip(1).Select(x => (string)x.Attribute("fontId")));
            Assert.Equal(new[] { "2", "2", "2", "0" }, xfs.Skip(1).Select(x => (string)x.Attribute("fillId")));
            Assert.Equal(new[] { "1", "1", "1", "0" }, xfs.Skip(1).Select(x => (string)x.Attribute("borderId")));
            // The default xf at position 0 has no applyFont.
            Assert.Null(xfs[0].Attribute("applyFont"));
            File.Delete(path);
        }

        [Fact]
        public void Colors_OleIntIsReadRedFirstAndPaletteIndexTakesThePaletteValue()
        {
            string path = Write(() =>
            {
                SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                // This color is appended to the shared palette, where it takes index 0 because
                // nothing else was added.
                SpreadSheetMLStyles.GetInstance().IndexedColors.ColorsCollection.Add(new Color("FF123456"));
                DerivedCellFormat f = new DerivedCellFormat();
                f.Font = new Font();
                // An int color is read with red in its lowest byte, so 0x0000FF is red 255, green
                // 0 and blue 0, written as FFFF0000.
                f.Font.FontColor = new Color(0x0000FF);
                Color indexed = new Color();
                // Index 0 refers to the palette entry added above. The fill writes that entry's
                // value, FF123456, as rgb instead of an index.
                indexed.ReferencedColorIndex = 0;
                f.Fill = new Fill(indexed);
                Cell c = Number("A1", 1);
                c.Style = f;
                Row row = new Row(1);
                row.AddCell(c);
                sheet.Data.AddRow(row);
            });
            XElement styles = Styles(path);
            Assert.Equal("FFFF0000", (string)styles.Element(S + "fonts").Elements().Last().Element(S + "color").Attribute("rgb"));
            Assert.Equal("FF123456", (string)styles.Element(S + "fills").Elements().Last().Descendants(S + "fgColor").Single().Attribute("rgb"));
            // The palette itself is also written under colors/indexedColors.
            Assert.Equal("FF123456", (string)styles.Element(S + "colors").Element(S + "indexedColors").Element(S + "rgbColor").Attribute("rgb"));
            File.Delete(path);
        }

        [Fact]
        public void Font_CharSet_IsSpreadSheetMLDecimalAfterFamily()
        {
            string path = Write(() =>
            {
                SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                DerivedCellFormat f = new DerivedCellFormat();
                f.Font = new Font(new FontName("Arial"), null, null, new FontFamily(2));
                f.Font.CharSet = new CharSet();
                // CharSetValues.Russian is written as the decimal 204.
                f.Font.CharSet.Value = CharSetValues.Russian;
                Cell c = Number("A1", 1);
                c.Style = f;
                Row row = new Row(1);
                row.AddCell(c);
                sheet.Data.AddRow(row);
            });
            XElement font = Styles(path).Element(S + "fonts").Elements().Last();
            // charset must come after family among the font's children.
            Assert.Equal(new[] { "name", "family", "charset" }, font.Elements().Select(e => e.Name.LocalName));
            Assert.Equal("204", (string)font.Element(S + "charset").Attribute("val"));
            File.Delete(path);
        }

        [Fact]
        public void Cell_ExternalStyleRef_TakesTheFormatWithThatOutsideNumber()
        {
            string path = Write(() =>
            {
                SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                DerivedCellFormat first = new DerivedCellFormat();
                // AlvivioStyleRef gives each format an outside number that cells can name instead
                // of a Style.
                first.AlvivioStyleRef = 7;
                DerivedCellFormat second = new DerivedCellFormat();
                second.AlvivioStyleRef = 8;
                second.NumberFormat = new NumberFormat(10);
                // The formats go straight into the shared CellFormats list. After the default at 0
                // they take positions 1 and 2.
                CellFormats formats = SpreadSheetMLStyles.GetInstance().CellFormats;
                formats.Add(first);
                formats.Add(second);
                Cell c = Number("A1", 1);
                // The cell has no Style, only the outside number 8. That number picks the second
                // format, so s is 2 and that xf carries numFmtId 10.
                c.ExternalStyleRef = 8;
                Row row = new Row(1);
                row.AddCell(c);
                sheet.Data.AddRow(row);
            });
            XElement cell = Sheet1(path).Descendants(S + "c").Single();
            Assert.Equal("2", (string)cell.Attribute("s"));
            Assert.Equal("10", (string)Styles(path).Element(S + "cellXfs").Elements().ElementAt(2).Attribute("numFmtId"));
            File.Delete(path);
        }

        [Fact]
        public void Picture_EndOfAnchor_FollowsRowHeightsAndColumnWidths()
        {
            string path = Write(() =>
            {
                SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                sheet.AddColumn(new Column(1, 1, 20));
                Row tall = new Row(1);
                // The 30-point height both feeds the anchor arithmetic and is written as the row's
                // ht.
                tall.RowHeight = 30;
                sheet.Data.AddRow(tall);
                SpreadSheetMLDrawing drawing = SpreadSheetMLDrawing.getCurrentSheetDrawing();
                sheet.DrawingPart = drawing;
                SpreadSheetMLImage image = new SpreadSheetMLImage(Png, "png");
                drawing.DrawingParts.Add(image);
                // Column A (20 characters) is 1333333 EMU, row 1 (30 pt) 380952 EMU.
                drawing.AddAnchor(SpreadSheetJobsTests.Anchor(image, 0, 0, 1333333 + 100000, 380952 + 95238));
            });
            using (Package saved = Open(path))
            {
                // The extent overshoots column A by 100000 EMU and row 1 by 95238 EMU, so the end
                // lands at column index 1 and row index 1. The offsets written there, 99682 and
                // 94603, are checked as exact values.
                XElement to = Xml(saved, "/xl/drawings/drawing1.xml").Root.Descendants(Xdr + "to").Single();
                Assert.Equal("1", (string)to.Element(Xdr + "col"));
                Assert.Equal("99682", (string)to.Element(Xdr + "colOff"));
                Assert.Equal("1", (string)to.Element(Xdr + "row"));
                Assert.Equal("94603", (string)to.Element(Xdr + "rowOff"));
            }
            Assert.Equal("30", (string)Sheet1(path).Descendants(S + "row").Single().Attribute("ht"));
            File.Delete(path);
        }

        [Fact]
        public void Picture_ColumnInsideARangedDefinition_TakesItsWidth()
        {
            string path = Write(() =>
            {
                SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                // One Column covers columns 2 and 3, B and C, with width 25, so the writer must
                // find C's width inside that range.
                sheet.AddColumn(new Column(2, 3, 25));
                SpreadSheetMLDrawing drawing = SpreadSheetMLDrawing.getCurrentSheetDrawing();
                sheet.DrawingPart = drawing;
                SpreadSheetMLImage image = new SpreadSheetMLImage(Png, "png");
                drawing.DrawingParts.Add(image);
                // 300 px (2857500 EMU) from B: column B (25 characters) is 1666666 EMU, so it ends in C.
                drawing.AddAnchor(SpreadSheetJobsTests.Anchor(image, 1, 1, 2857500, 10));
            });
            using (Package saved = Open(path))
            {
                XElement to = Xml(saved, "/xl/drawings/drawing1.xml").Root.Descendants(Xdr + "to").Single();
                // Past B's 1666666 EMU, 1190834 of the 2857500 EMU remain, which is less than C's
                // 1666666. The end column index is therefore 2.
                Assert.Equal("2", (string)to.Element(Xdr + "col"));
            }
            File.Delete(path);
        }

        [Fact]
        public void Values_NumbersUseADotAndEdgeSpacesArePreserved()
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            // German formatting uses a comma as the decimal separator, so the dots expected below
            // show that the written text ignores the thread's culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string path = Write(() =>
                {
                    SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                    sheet.AddColumn(new Column(1, 1, 12.5));
                    Row row = new Row(1);
                    row.AddCell(Number("A1", 1234.5));
                    // The leading space must survive the round trip.
                    row.AddCell(Text("B1", " padded"));
                    sheet.Data.AddRow(row);
                });
                XElement root = Sheet1(path);
                Assert.Equal("1234.5", (string)root.Descendants(S + "v").Single());
                Assert.Equal("12.5", (string)root.Descendants(S + "col").Single().Attribute("width"));
                XElement t = root.Descendants(S + "t").Single();
                Assert.Equal(" padded", t.Value);
                // xml:space preserve on t is what keeps the leading space from being trimmed by
                // readers.
                Assert.Equal("preserve", (string)t.Attribute(XNamespace.Xml + "space"));
                File.Delete(path);
            }
            finally
            {
                // The culture is restored even when an assertion fails, so later tests on this
                // thread are not affected.
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        [Fact]
        public void NextPackage_StartsItsNumbersAgain()
        {
            // This first package, with two sheets and a table, is written and deleted only to move
            // the writer's counters forward.
            File.Delete(Write(() => { new SpreadSheetMLWorkSheet(); new SpreadSheetMLWorkSheet().SheetParts.Add(new SpreadSheetMLTable("A1:A2", "X")); }));
            string path = Write(() => new SpreadSheetMLWorkSheet().SheetParts.Add(new SpreadSheetMLTable("A1:A2", "X")));
            using (Package saved = Open(path))
            {
                XElement sheet = Xml(saved, "/xl/workbook.xml").Root.Descendants(S + "sheet").Single();
                // Sheet names, relationship ids and table ids start from 1 again. The core
                // properties are empty because no DocInfo was set for this package.
                Assert.Equal("Sheet1", (string)sheet.Attribute("name"));
                Assert.Equal("rId1", (string)sheet.Attribute(R + "id"));
                Assert.Equal("1", (string)Xml(saved, "/xl/tables/table1.xml").Root.Attribute("id"));
                Assert.Empty(Xml(saved, "/docProps/core.xml").Root.Elements());
            }
            File.Delete(path);
        }

        [Fact]
        public void MergeCell_References_AreBuiltAndCheckedByColumnAndRow()
        {
            // The arguments are first row, last row, first column and last column, so columns 26
            // and 27 become Z and AA.
            Assert.Equal("Z1:AA2", new MergeCell(1, 2, 26, 27).RangeRef);
            // 702 is ZZ (26 times 26 plus 26), and 703 is the first three-letter column, AAA.
            Assert.Equal("ZZ3:AAA3", new MergeCell(3, 3, 702, 703).RangeRef);
            // AB2:AB9 keeps one column across rows 2 to 9, so it is a column merge and not a row
            // merge.
            Assert.True(new MergeCell("AB2:AB9").IsSameColumnMerge);
            Assert.False(new MergeCell("AB2:AB9").IsSameRowMerge);
            Assert.True(new MergeCell("A12:C12").IsSameRowMerge);
            // A reference without a second cell is refused with ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => new MergeCell("A1"));
        }

        [Fact]
        public void Picture_AnchorWithoutEndPoint_FailsTheWrite()
        {
            // Write throws here, so no path comes back to delete.
            Assert.Throws<NullReferenceException>(() => Write(() =>
            {
                SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                SpreadSheetMLDrawing drawing = SpreadSheetMLDrawing.getCurrentSheetDrawing();
                sheet.DrawingPart = drawing;
                SpreadSheetMLImage image = new SpreadSheetMLImage(Png, "png");
                drawing.DrawingParts.Add(image);
                var anchor = SpreadSheetJobsTests.Anchor(image, 0, 0, 10, 10);
                // Clearing the end point removes what the writer needs to place the picture's far
                // corner.
                anchor.EndingAnchorPoint = null;
                drawing.AddAnchor(anchor);
            }));
        }
    }
}
