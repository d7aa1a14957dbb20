/*
 * Drives each feature of the WordprocessingML writer end to end: a test builds one document
 * through Build, fills it through the writer's object model, then parses the saved package parts
 * back as XML. It checks element names, values, child order and the relationships that tie the
 * parts together. Parts beyond the main document are reached through relationships, by type with
 * TargetOfType or by id with Target, so finding a part also proves it is linked. Numbering and
 * settings live on static instances from GetInstance, and the class joins the "Docx" xUnit
 * collection so its tests don't run in parallel with the other class that uses them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts;
using Xunit;
using static OXMLConverters.Tests.Docx.DocxTestPackage;
using WColor = BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items.Color;
using WFont = BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Font;
using WSize = BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items.Size;

namespace OXMLConverters.Tests.Docx
{
    /// <summary>One test a job the writer offers, each reading the saved package back.</summary>
    [Collection("Docx")]
    public class DocumentJobsTests
    {
        [Fact]
        public void CreateDocument_WritesMainPartWithBodyAndClosingSection()
        {
            // A single paragraph is the only content; the test sets up no section, so the closing
            // sectPr and its page size come from the writer's defaults.
            using (Package package = Build(doc => doc.AddContent(new Paragraph("Hello"))))
            {
                XDocument main = Xml(MainPart(package));
                Assert.Equal(W + "document", main.Root.Name);
                XElement body = main.Root.Element(W + "body");
                Assert.Equal("Hello", body.Element(W + "p").Descendants(W + "t").Single().Value);
                // Section properties must be the last child of body; asserting on Last rather than
                // searching proves their position.
                XElement sectPr = body.Elements().Last();
                Assert.Equal(W + "sectPr", sectPr.Name);
                // 12240 is the page width in twips: 8.5 inches at 1440 twips per inch.
                Assert.Equal("12240", (string)sectPr.Element(W + "pgSz").Attribute(W + "w"));
                // Two children means nothing but the paragraph and the section properties is
                // written into the body.
                Assert.Equal(2, body.Elements().Count());
            }
        }

        [Fact]
        public void RunAndParagraphProperties_AreWrittenAndFontJoinsFontTable()
        {
            using (Package package = Build(doc =>
            {
                Paragraph p = new Paragraph();
                p.Properties = new ParagraphProperties();
                p.Properties.Justifyprop = new Justify(JustifyType.right);
                TextRun run = new TextRun();
                run.Properties = new RunProperties();
                run.Properties.Boldprop = new Bold(true);
                // Given as 0x0000FF but read back below as "FF0000": the writer emits the three
                // colour bytes low byte first.
                run.Properties.ForeColor = new WColor(0x0000FF);
                // Size is in half-points, so 28 stands for 14 pt.
                run.Properties.Sizeprop = new WSize(28);
                run.Properties.Fonts = new RunFonts();
                run.Properties.Fonts.TextRunFont = new WFont();
                run.Properties.Fonts.AsciiFont = "Arial";
                // Highlight takes a colour number but is written as a named colour; 0xFFFF00 comes
                // out as "yellow" below.
                run.Properties.BackGround = new HighLight(0xFFFF00);
                run.Properties.Rtl = new Rtl(true);
                run.RunContents.Add(new RunText("Bold red"));
                p.AddTextRun(run);
                doc.AddContent(p);
            }))
            {
                XElement p = Body(package).Element(W + "p");
                Assert.Equal("right", Val(p.Element(W + "pPr").Element(W + "jc")));
                XElement rPr = p.Element(W + "r").Element(W + "rPr");
                // The properties were set as bold, colour, size, fonts, highlight, rtl, yet rFonts
                // is written first, so the writer orders rPr children itself and assignment order
                // has no effect.
                Assert.Equal(new[] { "rFonts", "b", "color", "sz", "highlight", "rtl" }, rPr.Elements().Select(e => e.Name.LocalName));
                Assert.Equal("true", Val(rPr.Element(W + "b")));
                Assert.Equal("yellow", Val(rPr.Element(W + "highlight")));
                Assert.Equal("true", Val(rPr.Element(W + "rtl")));
                Assert.Equal("FF0000", Val(rPr.Element(W + "color")));
                Assert.Equal("28", Val(rPr.Element(W + "sz")));
                Assert.Equal("Arial", (string)rPr.Element(W + "rFonts").Attribute(W + "ascii"));
                // Naming a font in a run also adds it to the fontTable part, reached through the
                // main part's relationship of that type.
                XDocument fonts = Xml(TargetOfType(package, "fontTable"));
                Assert.Equal("Arial", (string)fonts.Root.Element(W + "font").Attribute(W + "name"));
            }
        }

        [Fact]
        public void ParagraphStyle_IsDefinedInStylesAndNamedFirstInParagraphProperties()
        {
            using (Package package = Build(doc =>
            {
                ParagraphStyle style = new ParagraphStyle();
                style.StyleId = "Quote";
                style.RunProperty = new RunProperties();
                style.RunProperty.Italicprop = new Italic(true);
                Paragraph p = new Paragraph("Quoted");
                p.Properties = new ParagraphProperties();
                p.Properties.Justifyprop = new Justify(JustifyType.center);
                p.Style = style;
                doc.AddContent(p);
            }))
            {
                XElement pPr = Body(package).Element(W + "p").Element(W + "pPr");
                // Justification was set first, yet pStyle must be the first child of pPr, ahead of
                // jc.
                Assert.Equal(W + "pStyle", pPr.Elements().First().Name);
                Assert.Equal("Quote", Val(pPr.Element(W + "pStyle")));
                // The style is found by styleId, so other styles the writer adds to the part don't
                // disturb the check.
                XElement style = Xml(TargetOfType(package, "styles")).Root.Elements(W + "style")
                    .Single(s => (string)s.Attribute(W + "styleId") == "Quote");
                Assert.Equal("paragraph", (string)style.Attribute(W + "type"));
                // The first child of the style definition carries "Quote" as its value.
                Assert.Equal("Quote", Val(style.Elements().First()));
                Assert.NotNull(style.Element(W + "rPr").Element(W + "i"));
            }
        }

        [Fact]
        public void NumberedAndBulletedLists_ParagraphsNameNumberingThatPointsAtItsLevels()
        {
            // The ids are captured inside the build lambda so the assertions can compare against
            // what AddList returned.
            string numbered = null, bulleted = null;
            using (Package package = Build(doc =>
            {
                // A decimal level at index 0 gets "%1." as its level text by default; the bullet
                // level below replaces its text with "o".
                numbered = AddList(doc, new Level(0, BulletsTypes.Decimal), "one");
                Level bullet = new Level(0, BulletsTypes.bullet);
                bullet.LevelTextprop = new LevelText("o");
                bulleted = AddList(doc, bullet, "dot");
            }))
            {
                // One numId per paragraph, in body order, must match the ids AddList handed out.
                XElement[] numIds = Body(package).Elements(W + "p").Select(p => p.Descendants(W + "numId").Single()).ToArray();
                Assert.Equal(new[] { numbered, bulleted }, numIds.Select(Val));
                XElement root = Xml(TargetOfType(package, "numbering")).Root;
                // Every abstractNum definition must come before the num entries, as the numbering
                // schema requires.
                Assert.Equal(W + "abstractNum", root.Elements().First().Name);
                foreach (var expected in new[] { Tuple.Create(numbered, "decimal", "%1."), Tuple.Create(bulleted, "bullet", "o") })
                {
                    // Each check follows the same chain a reader would: numId to num, num to
                    // abstractNumId, abstractNum to its lvl, then the format and text of that
                    // level.
                    XElement num = root.Elements(W + "num").Single(n => (string)n.Attribute(W + "numId") == expected.Item1);
                    string abstractId = Val(num.Element(W + "abstractNumId"));
                    XElement level = root.Elements(W + "abstractNum")
                        .Single(a => (string)a.Attribute(W + "abstractNumId") == abstractId).Element(W + "lvl");
                    Assert.Equal(expected.Item2, Val(level.Element(W + "numFmt")));
                    Assert.Equal(expected.Item3, Val(level.Element(W + "lvlText")));
                }
            }
        }

        /// <summary>
        /// Creates a one-level NumberingItem, registers it on the static numbering instance and
        /// appends a paragraph that points at it only by NumberingId; the returned id is what that
        /// paragraph's numId should hold. DocumentRulesTests also calls it to leave numbering
        /// behind for the next package.
        /// </summary>
        internal static string AddList(BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.PackageParts.WordProcessingMLDocument doc, Level level, string text)
        {
            NumberingItem list = new NumberingItem();
            list.Levels.Add(level);
            // The list is not added to the document; paragraph and numbering part are linked only
            // through the static instance and the id.
            WordProcessingMLNumbering.GetInstance().NumberingItems.Add(list);
            Paragraph p = new Paragraph(text);
            p.Properties = new ParagraphProperties();
            p.Properties.Numberingprop = new NumberingProperties();
            p.Properties.Numberingprop.NumberingId = list.NumberingId;
            doc.AddContent(p);
            return list.NumberingId;
        }

        [Fact]
        public void Table_WritesBordersShadingSpanAndVerticalMerge()
        {
            using (Package package = Build(doc =>
            {
                Table table = new Table();
                table.Properties.Alignment = new TableAlignment(HorizontalAlignmentType.center);
                table.Properties.Borders = new TableBorders();
                // Only the top border gets a size; the horizontal border is written as insideH,
                // the border between rows.
                table.Properties.Borders.Top = new CellTopBorder { BorderStyle = LineStyle.Single, Size = 20 };
                table.Properties.Borders.Horizontal = new HorizontalBorder { BorderStyle = LineStyle.Double };
                table.Grid.AddCol(new GridCol { Width = "2000" });
                table.Grid.AddCol(new GridCol { Width = "2000" });
                Cell spanning = new Cell();
                // GridSpan(2) makes the first row's single cell cover both grid columns of 2000
                // twips each.
                spanning.Properties = new CellProperties { Span = new GridSpan(2), Shading = new CellShading() };
                spanning.Properties.Shading.Pattern = ShadingPatternType.clear;
                // 0xFF0000 reads back as "0000FF", the same low-byte-first order as run colours.
                spanning.Properties.Shading.Fill = new ColorAttrib(0xFF0000);
                Row first = new Row();
                first.AddCell(spanning);
                table.AddRow(first);
                // The first of these rows starts a vertical merge and the second continues it,
                // joining their first cells into one.
                foreach (MergedCellType merge in new[] { MergedCellType.Restart, MergedCellType.Continue })
                {
                    Row row = new Row();
                    Cell cell = new Cell();
                    cell.Properties = new CellProperties { VMerge = new VerticalMerge(merge) };
                    row.AddCell(cell);
                    row.AddCell(new Cell());
                    table.AddRow(row);
                }
                doc.AddContent(table);
            }))
            {
                XElement tbl = Body(package).Element(W + "tbl");
                // Properties, grid, then the three rows: the order the table schema sets.
                Assert.Equal(new[] { "tblPr", "tblGrid", "tr", "tr", "tr" }, tbl.Elements().Select(e => e.Name.LocalName));
                // tblCellMar appears though no cell margins were set; the writer adds it on its
                // own.
                Assert.Equal(new[] { "jc", "tblBorders", "tblCellMar" }, tbl.Element(W + "tblPr").Elements().Select(e => e.Name.LocalName));
                Assert.Equal("center", Val(tbl.Element(W + "tblPr").Element(W + "jc")));
                XElement borders = tbl.Element(W + "tblPr").Element(W + "tblBorders");
                Assert.Equal("single", Val(borders.Element(W + "top")));
                Assert.Equal("double", Val(borders.Element(W + "insideH")));
                XElement[] rows = tbl.Elements(W + "tr").ToArray();
                XElement tcPr = rows[0].Element(W + "tc").Element(W + "tcPr");
                Assert.Equal("2", Val(tcPr.Element(W + "gridSpan")));
                Assert.Equal("0000FF", (string)tcPr.Element(W + "shd").Attribute(W + "fill"));
                Assert.Equal("restart", Val(rows[1].Descendants(W + "vMerge").Single()));
                Assert.Equal("continue", Val(rows[2].Descendants(W + "vMerge").Single()));
                // Every cell holds a paragraph, even when nothing was added to it.
                Assert.All(tbl.Descendants(W + "tc"), tc => Assert.NotNull(tc.Element(W + "p")));
            }
        }

        [Fact]
        public void HeaderAndFooter_AreRelatedFromTheSectionAndCarryTheirStyles()
        {
            using (Package package = Build(doc =>
            {
                WordProcessingMLHeader header = new WordProcessingMLHeader();
                header.AddContent(new Paragraph("Top"));
                // The header joins the document only through this reference on the current
                // section, keyed by the header's RelationId.
                doc.CurrentSection.HeaderReferences.Add(new HeaderReference(HeaderFooterReferenceType.Default, header.RelationId));
                WordProcessingMLFooter footer = new WordProcessingMLFooter();
                Paragraph page = new Paragraph();
                // A page number field run holds no text; it is written as fldSimple with the
                // instruction " PAGE ", spaces included.
                page.AddTextRun(new TextRun { FieldCode = new FieldCode(FieldCodeType.pagenumber) });
                footer.AddContent(page);
                doc.CurrentSection.FooterReferences.Add(new FooterReference(HeaderFooterReferenceType.first, footer.RelationId));
                doc.AddContent(new Paragraph("Body"));
            }))
            {
                PackagePart main = MainPart(package);
                XElement sectPr = Body(package).Element(W + "sectPr");
                XElement headerRef = sectPr.Element(W + "headerReference");
                Assert.Equal("default", (string)headerRef.Attribute(W + "type"));
                // The header part is resolved from the r:id on the section reference, through the
                // main part's relationships.
                XDocument header = Xml(Target(package, main, (string)headerRef.Attribute(R + "id")));
                Assert.Equal(W + "hdr", header.Root.Name);
                // Its paragraph carries the Header style although the test set none.
                Assert.Equal("Header", Val(header.Root.Descendants(W + "pStyle").Single()));
                Assert.Equal("Top", header.Root.Descendants(W + "t").Single().Value);
                XElement footerRef = sectPr.Element(W + "footerReference");
                Assert.Equal("first", (string)footerRef.Attribute(W + "type"));
                XDocument footer = Xml(Target(package, main, (string)footerRef.Attribute(R + "id")));
                Assert.Equal(" PAGE ", (string)footer.Root.Descendants(W + "fldSimple").Single().Attribute(W + "instr"));
                XElement styles = Xml(TargetOfType(package, "styles")).Root;
                // Adding a header and footer puts Header, HeaderChar, Footer and FooterChar at the
                // front of the styles part, in this order.
                Assert.Equal(new[] { "Header", "HeaderChar", "Footer", "FooterChar" },
                    styles.Elements(W + "style").Select(s => (string)s.Attribute(W + "styleId")).Take(4));
            }
        }

        [Fact]
        public void Picture_IsStoredAsImagePartThatTheBlipEmbeds()
        {
            // A real 8 by 8 PNG is drawn and saved to memory so the stored part can be compared
            // byte for byte.
            byte[] png;
            using (Bitmap bitmap = new Bitmap(8, 8))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }
            using (Package package = Build(doc =>
            {
                // Creating the image object gives it a RelationId; the blip below refers to the
                // image only by that id.
                WordProcessingMLImage image = new WordProcessingMLImage(png, "png");
                PictureDrawing pic = new PictureDrawing();
                pic.PictureFill = new PictureFill();
                pic.PictureFill.Blip = new Blip(image.RelationId);
                // The custom geometry is left empty, yet custGeom is still written with a path
                // list, as checked below.
                pic.ShapeProperties = new ShapeProperties { CustomGeometry = new CustomGeometry() };
                InlineDrawing inline = new InlineDrawing();
                // Extent is given in twips and written in EMUs: 1440 twips is one inch, 914400
                // EMUs per inch, so cx reads "914400".
                inline.Extent = new Extent(1440, 1440);
                inline.Graphic = new Graphic();
                inline.Graphic.GraphicData = new GraphicData();
                inline.Graphic.GraphicData.PictureDrawing = pic;
                TextRun run = new TextRun();
                run.RunContents.Add(new Drawing { InlineDrawing = inline });
                Paragraph p = new Paragraph();
                p.AddTextRun(run);
                doc.AddContent(p);
            }))
            {
                XElement blip = Body(package).Descendants(A + "blip").Single();
                // The blip's r:embed id resolves through the main part to the image part, whose
                // content type follows the "png" given at creation.
                PackagePart image = Target(package, MainPart(package), (string)blip.Attribute(R + "embed"));
                Assert.Equal("image/png", image.ContentType);
                Assert.NotNull(Body(package).Descendants(A + "custGeom").Single().Element(A + "pathLst"));
                using (Stream stream = image.GetStream(FileMode.Open, FileAccess.Read))
                using (MemoryStream copy = new MemoryStream())
                {
                    stream.CopyTo(copy);
                    // The stored bytes must equal the bytes handed in, with no re-encoding.
                    Assert.Equal(png, copy.ToArray());
                }
                // extent is matched by local name, since its drawing namespace is not named in
                // this file.
                Assert.Equal("914400", (string)Body(package).Descendants().Single(e => e.Name.LocalName == "extent").Attribute("cx"));
            }
        }

        [Fact]
        public void Hyperlink_WrapsTheRunAndIsAnExternalRelationship()
        {
            using (Package package = Build(doc =>
            {
                TextRun run = new TextRun();
                // The URL holds a space; the relationship stores it escaped as %20.
                run.Hyperlink = new WordProcessingMLHyperlink("https://example.com/a b");
                run.RunContents.Add(new RunText("link"));
                Paragraph p = new Paragraph();
                p.AddTextRun(run);
                doc.AddContent(p);
            }))
            {
                // The hyperlink element wraps the run rather than sitting inside it.
                XElement link = Body(package).Element(W + "p").Element(W + "hyperlink");
                Assert.Equal("link", link.Element(W + "r").Element(W + "t").Value);
                PackageRelationship relationship = MainPart(package).GetRelationship((string)link.Attribute(R + "id"));
                // The link is an external relationship of the main part, not a part inside the
                // package.
                Assert.Equal(TargetMode.External, relationship.TargetMode);
                Assert.Equal("https://example.com/a%20b", relationship.TargetUri.OriginalString);
            }
        }

        [Fact]
        public void Settings_WriteDocumentSettingsAndDocumentDefaults()
        {
            using (Package package = Build(doc =>
            {
                DocumentSettings settings = new DocumentSettings();
                settings.DefaultTab = new DefaultTabStop(360);
                settings.EvenOddHeaders = new EvenOddHeaders(true);
                // Settings go onto the static settings instance, not onto doc; the settings part
                // is written from there.
                WordProcessingMLSettings.GetInstance().DocumentSettings = settings;
                DefaultSettings defaults = new DefaultSettings();
                defaults.RunDefaults.Defaults = new RunProperties { Sizeprop = new WSize(20) };
                WordProcessingMLSettings.GetInstance().Defaults = defaults;
                doc.AddContent(new Paragraph("x"));
            }))
            {
                XElement settings = Xml(TargetOfType(package, "settings")).Root;
                // compat is written after the two set values although the test never sets it.
                Assert.Equal(new[] { "defaultTabStop", "evenAndOddHeaders", "compat" }, settings.Elements().Select(e => e.Name.LocalName));
                Assert.Equal("360", Val(settings.Element(W + "defaultTabStop")));
                Assert.Equal("true", Val(settings.Element(W + "evenAndOddHeaders")));
                // The defaults from DefaultSettings land in the styles part, as its first child.
                XElement docDefaults = Xml(TargetOfType(package, "styles")).Root.Elements().First();
                Assert.Equal(W + "docDefaults", docDefaults.Name);
                // The size 20 given to RunDefaults appears in rPrDefault's run properties.
                Assert.Equal("20", Val(docDefaults.Element(W + "rPrDefault").Element(W + "rPr").Element(W + "sz")));
            }
        }
    }
}
