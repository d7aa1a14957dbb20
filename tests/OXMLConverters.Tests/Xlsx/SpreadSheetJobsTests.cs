/*
 * Builds small workbooks through the .xlsx writer's object model and checks each one by reopening
 * the saved package with System.IO.Packaging and reading its XML parts with LINQ to XML. Every
 * test passes a lambda to Write, which sets up sheets, cells, styles, tables, drawings or document
 * properties. The path Write returns is then opened, and the test follows relationships from the
 * package or from a part to the part it checks, as a reader of the file would. Writer state is
 * reached through shared instances such as SpreadSheetMLDocProps.GetInstance and
 * getCurrentSheetDrawing, so everything for one package is set up inside the one lambda. The class
 * is in the Xlsx xUnit collection, so its tests run one at a time with the other tests in that
 * collection.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Table;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.DrawingParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkSheetParts;
using Xunit;
using static OXMLConverters.Tests.Xlsx.XlsxTestPackage;

namespace OXMLConverters.Tests.Xlsx
{
    /// <summary>One test per job the .xlsx writer offers, each read back from the saved file.</summary>
    [Collection("Xlsx")]
    public class SpreadSheetJobsTests
    {
        /// <summary>
        /// Image bytes shared by the picture tests: they are stored in a png image part and, in the
        /// picture job, compared byte for byte with what is read back.
        /// </summary>
        private static readonly byte[] Png = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

        [Fact]
        public void CreateWorkbook_WithTwoSheets_ListsEachSheetByRelationship()
        {
            // Constructing a SpreadSheetMLWorkSheet is enough to add it to the workbook. The first
            // sheet is given a name and the second keeps its default.
            string path = Write(() =>
            {
                new SpreadSheetMLWorkSheet().Name = "First";
                new SpreadSheetMLWorkSheet();
            });
            using (Package saved = Open(path))
            {
                // The workbook is found the way a reader finds it, through the package's
                // officeDocument relationship, rather than by a fixed part name.
                PackagePart workbook = SingleTarget(saved, null, RelBase + "officeDocument");
                Assert.Equal("/xl/workbook.xml", workbook.Uri.ToString());
                XElement[] sheets = Xml(workbook).Root.Element(S + "sheets").Elements(S + "sheet").ToArray();
                // Default names follow position, so the unnamed second sheet becomes Sheet2.
                // sheetId counts from 1 in creation order.
                Assert.Equal(new[] { "First", "Sheet2" }, sheets.Select(s => (string)s.Attribute("name")));
                Assert.Equal(new[] { "1", "2" }, sheets.Select(s => (string)s.Attribute("sheetId")));
                // Each sheet entry's relationship id is resolved against the workbook part. This
                // proves the ids point at the worksheet parts, not just that those parts exist.
                PackagePart[] parts = sheets.Select(s => Target(saved, workbook, (string)s.Attribute(R + "id"))).ToArray();
                Assert.Equal(new[] { "/xl/worksheets/sheet1.xml", "/xl/worksheets/sheet2.xml" }, parts.Select(p => p.Uri.ToString()));
                Assert.All(parts, p => Assert.Equal(S + "worksheet", Xml(p).Root.Name));
            }
            File.Delete(path);
        }

        [Fact]
        public void WriteCells_TextAndNumbers_AreInTheirRows()
        {
            string path = Write(() =>
            {
                SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                // The Row number comes back as the row's r attribute. The references given to Text
                // and Number carry their own column and row, so A2 and B2 must agree with row 2.
                Row row = new Row(2);
                row.AddCell(Text("A2", "Apples"));
                row.AddCell(Number("B2", 12.5));
                sheet.Data.AddRow(row);
            });
            using (Package saved = Open(path))
            {
                XElement row = Xml(saved, "/xl/worksheets/sheet1.xml").Root.Element(S + "sheetData").Element(S + "row");
                Assert.Equal("2", (string)row.Attribute("r"));
                XElement[] cells = row.Elements(S + "c").ToArray();
                Assert.Equal("A2", (string)cells[0].Attribute("r"));
                // Text cells are written as inline strings, with the text inside is/t rather than
                // in a v element.
                Assert.Equal("inlineStr", (string)cells[0].Attribute("t"));
                Assert.Equal("Apples", (string)cells[0].Element(S + "is").Element(S + "t"));
                // Numbers keep type n and hold their value in v, with 12.5 written as given.
                Assert.Equal("n", (string)cells[1].Attribute("t"));
                Assert.Equal("12.5", (string)cells[1].Element(S + "v"));
            }
            File.Delete(path);
        }

        [Fact]
        public void ApplyStyle_FontFillBorderNumberFormat_CellRefersToThemInStyles()
        {
            string path = Write(() =>
            {
                SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                DerivedCellFormat format = new DerivedCellFormat();
                // A Color given as a string keeps its hex digits unchanged, so FFFF0000 comes back
                // as the font color's rgb.
                format.Font = new Font(new FontName("Arial"), new FontSize(14), new Color("FFFF0000"), new FontFamily(2));
                format.Font.Bold = new Bold();
                // A Color from three components: 0, 128 and 255 become 00, 80 and FF behind a
                // leading FF, which reads back as FF0080FF.
                format.Fill = new Fill(new Color(0, 128, 255));
                format.Border = new Border();
                // Only the bottom edge gets a style, and the test checks that edge alone.
                format.Border.BorderBottom.Style = BorderStyleValues.thin;
                format.NumberFormat = new NumberFormat("0.000");
                format.Alignment = new Alignment();
                format.Alignment.Horizontal = HorizontalAlignmentEnum.center;
                Cell cell = Number("A1", 3);
                // The format reaches the styles part only through the cell that uses it.
                cell.Style = format;
                Row row = new Row(1);
                row.AddCell(cell);
                sheet.Data.AddRow(row);
            });
            using (Package saved = Open(path))
            {
                PackagePart workbook = saved.GetPart(new Uri("/xl/workbook.xml", UriKind.Relative));
                XElement styles = Xml(SingleTarget(saved, workbook, RelBase + "styles")).Root;
                Assert.Equal(S + "styleSheet", styles.Name);
                XElement cell = Xml(saved, "/xl/worksheets/sheet1.xml").Root.Descendants(S + "c").Single();
                // The cell's s attribute is a position in cellXfs. The xf found there holds
                // positions into fonts, fills and borders, and each lookup below follows that
                // chain.
                XElement xf = styles.Element(S + "cellXfs").Elements(S + "xf").ElementAt((int)cell.Attribute("s"));

                XElement font = styles.Element(S + "fonts").Elements(S + "font").ElementAt((int)xf.Attribute("fontId"));
                Assert.NotNull(font.Element(S + "b"));
                Assert.Equal("Arial", (string)font.Element(S + "name").Attribute("val"));
                Assert.Equal("14", (string)font.Element(S + "sz").Attribute("val"));
                Assert.Equal("FFFF0000", (string)font.Element(S + "color").Attribute("rgb"));
                XElement fill = styles.Element(S + "fills").Elements(S + "fill").ElementAt((int)xf.Attribute("fillId"));
                Assert.Equal("solid", (string)fill.Element(S + "patternFill").Attribute("patternType"));
                Assert.Equal("FF0080FF", (string)fill.Element(S + "patternFill").Element(S + "fgColor").Attribute("rgb"));
                XElement border = styles.Element(S + "borders").Elements(S + "border").ElementAt((int)xf.Attribute("borderId"));
                Assert.Equal("thin", (string)border.Element(S + "bottom").Attribute("style"));
                // Number formats are matched by numFmtId rather than by position, because custom
                // ids do not start at zero.
                XElement numFmt = styles.Element(S + "numFmts").Elements(S + "numFmt")
                    .Single(n => (string)n.Attribute("numFmtId") == (string)xf.Attribute("numFmtId"));
                Assert.Equal("0.000", (string)numFmt.Attribute("formatCode"));
                Assert.Equal("center", (string)xf.Element(S + "alignment").Attribute("horizontal"));
                Assert.Equal("0", (string)xf.Attribute("xfId"));
            }
            File.Delete(path);
        }

        [Fact]
        public void AddTable_IsRelatedFromItsSheet()
        {
            string path = Write(() =>
            {
                SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                Row row = new Row(1);
                row.AddCell(Text("A1", "Name"));
                row.AddCell(Text("B1", "Size"));
                sheet.Data.AddRow(row);
                // The table takes its range and then one column name per header. The same range is
                // expected on both the table and its autoFilter.
                SpreadSheetMLTable table = new SpreadSheetMLTable("A1:B3", "Name", "Size");
                table.Style = new TableStyle();
                table.Style.Name = "TableStyleLight9";
                table.Style.ShowColumnStripe = true;
                // Adding the table to SheetParts is what relates it to the sheet and puts a
                // tablePart entry in the worksheet.
                sheet.SheetParts.Add(table);
            });
            using (Package saved = Open(path))
            {
                PackagePart sheet = saved.GetPart(new Uri("/xl/worksheets/sheet1.xml", UriKind.Relative));
                XElement tablePart = Xml(sheet).Root.Element(S + "tableParts").Element(S + "tablePart");
                // The tablePart's relationship id is looked up among the sheet's relationships, so
                // the table part is reached through the sheet.
                XElement table = Xml(Target(saved, sheet, (string)tablePart.Attribute(R + "id"))).Root;
                Assert.Equal(S + "table", table.Name);
                Assert.Equal("A1:B3", (string)table.Attribute("ref"));
                Assert.Equal("A1:B3", (string)table.Element(S + "autoFilter").Attribute("ref"));
                Assert.Equal(new[] { "Name", "Size" },
                    table.Element(S + "tableColumns").Elements(S + "tableColumn").Select(c => (string)c.Attribute("name")));
                Assert.Equal("TableStyleLight9", (string)table.Element(S + "tableStyleInfo").Attribute("name"));
                // The ShowColumnStripe flag is written as the text true in showColumnStripes.
                Assert.Equal("true", (string)table.Element(S + "tableStyleInfo").Attribute("showColumnStripes"));
            }
            File.Delete(path);
        }

        [Fact]
        public void AddPicture_DrawingAnchorsTheImagePart()
        {
            string path = Write(() =>
            {
                SpreadSheetMLWorkSheet sheet = new SpreadSheetMLWorkSheet();
                // The drawing is attached to the sheet through DrawingPart, and the image joins
                // the drawing's DrawingParts. This gives the chain sheet to drawing to image that
                // the checks below walk.
                SpreadSheetMLDrawing drawing = SpreadSheetMLDrawing.getCurrentSheetDrawing();
                sheet.DrawingPart = drawing;
                SpreadSheetMLImage image = new SpreadSheetMLImage(Png, "png");
                drawing.DrawingParts.Add(image);
                // The picture starts at column index 2 and row index 1, with a 100 by 50 extent.
                // The end point is left for the writer to fill.
                drawing.AddAnchor(Anchor(image, 2, 1, 100, 50));
            });
            using (Package saved = Open(path))
            {
                PackagePart sheet = saved.GetPart(new Uri("/xl/worksheets/sheet1.xml", UriKind.Relative));
                string drawingId = (string)Xml(sheet).Root.Element(S + "drawing").Attribute(R + "id");
                PackagePart drawing = Target(saved, sheet, drawingId);
                XElement anchor = Xml(drawing).Root.Element(Xdr + "twoCellAnchor");
                // from col and row are the start point's indexes, copied as given.
                Assert.Equal("2", (string)anchor.Element(Xdr + "from").Element(Xdr + "col"));
                Assert.Equal("1", (string)anchor.Element(Xdr + "from").Element(Xdr + "row"));
                Assert.NotNull(anchor.Element(Xdr + "to"));
                XElement pic = anchor.Element(Xdr + "pic");
                // The extent's cx keeps the width passed to Anchor.
                Assert.Equal("100", (string)pic.Descendants(A + "ext").Single().Attribute("cx"));
                // The blip's embed id is a relationship of the drawing part, not of the sheet, so
                // the image is resolved from the drawing.
                string blipId = (string)pic.Element(Xdr + "blipFill").Element(A + "blip").Attribute(R + "embed");
                PackagePart image = Target(saved, drawing, blipId);
                Assert.Equal("image/png", image.ContentType);
                using (MemoryStream m = new MemoryStream())
                {
                    image.GetStream().CopyTo(m);
                    // The stored image must be the same bytes that went in.
                    Assert.Equal(Png, m.ToArray());
                }
            }
            File.Delete(path);
        }

        [Fact]
        public void DocumentProperties_AreWrittenToCoreProperties()
        {
            string path = Write(() =>
            {
                new SpreadSheetMLWorkSheet();
                DocInfo info = new DocInfo();
                info.title = "Report";
                info.creator = "Tester";
                info.keywords = "a b";
                // Document info is set on the shared SpreadSheetMLDocProps instance rather than on
                // any sheet; a plain sheet is created alongside it.
                SpreadSheetMLDocProps.GetInstance().pdocinfo = info;
            });
            using (Package saved = Open(path))
            {
                PackagePart core = SingleTarget(saved, null,
                    "http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties");
                XElement root = Xml(core).Root;
                XNamespace dc = "http://purl.org/dc/elements/1.1/";
                XNamespace cp = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties";
                // title and creator are in the Dublin Core namespace, while keywords stays in the
                // core-properties namespace.
                Assert.Equal(cp + "coreProperties", root.Name);
                Assert.Equal("Report", (string)root.Element(dc + "title"));
                Assert.Equal("Tester", (string)root.Element(dc + "creator"));
                Assert.Equal("a b", (string)root.Element(cp + "keywords"));
            }
            File.Delete(path);
        }

        /// <summary>The "done" check: a package built like the example is valid and holds what was given.</summary>
        [Fact]
        public void SaveToFile_ExampleLikePackage_IsAValidPackage()
        {
            string path = Write(() =>
            {
                // The first sheet carries a bold heading cell and a table. The second carries a
                // drawing with one picture, and the document gets a title.
                SpreadSheetMLWorkSheet first = new SpreadSheetMLWorkSheet();
                DerivedCellFormat bold = new DerivedCellFormat();
                bold.Font = new Font();
                bold.Font.Bold = new Bold();
                Row row = new Row(1);
                Cell head = Text("A1", "Head");
                head.Style = bold;
                row.AddCell(head);
                first.Data.AddRow(row);
                first.SheetParts.Add(new SpreadSheetMLTable("A1:A2", "Head"));
                SpreadSheetMLWorkSheet second = new SpreadSheetMLWorkSheet();
                SpreadSheetMLDrawing drawing = SpreadSheetMLDrawing.getCurrentSheetDrawing();
                second.DrawingPart = drawing;
                SpreadSheetMLImage image = new SpreadSheetMLImage(Png, "png");
                drawing.DrawingParts.Add(image);
                drawing.AddAnchor(Anchor(image, 0, 0, 10, 10));
                DocInfo info = new DocInfo();
                info.title = "Done";
                SpreadSheetMLDocProps.GetInstance().pdocinfo = info;
            });
            using (Package saved = Open(path))
            {
                // The root element of every XML part must be in one of these three namespaces.
                string[] allowed = { S.NamespaceName, Xdr.NamespaceName, "http://schemas.openxmlformats.org/package/2006/metadata/core-properties" };
                int relationships = 0;
                foreach (PackageRelationship rel in saved.GetRelationships())
                {
                    // Package-level relationships are resolved from the root, and each target must
                    // exist as a part.
                    Assert.True(saved.PartExists(PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), rel.TargetUri)));
                    relationships++;
                }
                foreach (PackagePart part in saved.GetParts().Where(p => !p.Uri.ToString().EndsWith(".rels")))
                {
                    // Only XML content types are parsed; the image part is skipped.
                    if (part.ContentType.EndsWith("+xml"))
                    {
                        Assert.Contains(Xml(part).Root.Name.NamespaceName, allowed);
                    }
                    foreach (PackageRelationship rel in part.GetRelationships())
                    {
                        // A part's relationships resolve against that part's own URI, so a
                        // relative target from /xl/workbook.xml lands under /xl/. The target is
                        // passed as the message to show which link failed.
                        Assert.True(saved.PartExists(PackUriHelper.ResolvePartUri(part.Uri, rel.TargetUri)), rel.TargetUri.ToString());
                        relationships++;
                    }
                }
                // Eight parts: the workbook, both sheets, styles, the table, the drawing, the
                // image and the core properties. Each is the target of exactly one relationship,
                // which also makes eight relationships.
                Assert.Equal(8, relationships);
                Assert.Equal(8, saved.GetParts().Count(p => !p.Uri.ToString().EndsWith(".rels")));
            }
            File.Delete(path);
        }

        /// <summary>
        /// Builds a two-cell anchor around one picture. Column and row set the start point, and cx
        /// and cy become the picture's extent in the same units the writer later uses to find the
        /// end cell.
        /// </summary>
        internal static TwoCellAnchor Anchor(SpreadSheetMLImage image, int column, int row, long cx, long cy)
        {
            PictureDrawing picture = new PictureDrawing();
            picture.NonVisualPicProperties = new NonVisualPicProperties();
            picture.NonVisualPicProperties.NonVisualDrawingProperties = new NonVisualDrawingProperties("Picture");
            picture.NonVisualPicProperties.NonVisualPicDrawingProperties = new NonVisualPicDrawingProperties();
            // BlipFill takes the image's RelationId, which the drawing writes as r:embed. Every
            // caller adds the image to the drawing before building the anchor.
            picture.BlipFill = new BlipFill(image.RelationId);
            picture.ShapeProperties = new ShapeProperties(new TwoDTransform(new Extents(cx, cy)));
            TwoCellAnchor anchor = new TwoCellAnchor();
            anchor.StartingAnchorPoint = new AnchorPointBase(column, row);
            // The end point is empty so the writer can compute it from the extent and the sheet's
            // column widths and row heights. A null end point makes the write throw.
            anchor.EndingAnchorPoint = new AnchorPointBase();
            anchor.PictureDrawing = picture;
            return anchor;
        }
    }
}
