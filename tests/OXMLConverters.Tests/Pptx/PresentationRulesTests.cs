/*
 * Checks the rules the PresentationML writer keeps beneath its jobs. These cover the order in
 * which parts and XML children are written, numbering that restarts after FinalizePackage, which
 * part links to which, and how values are clamped, rounded or cleaned. Most tests follow the same
 * path as the jobs tests: Start, build, Save, reopen and read. The last test builds elements
 * straight into an XmlDocument without a package. Tests that stop early still call
 * FinalizePackage, so the shared static state is reset before the next test in the "Pptx"
 * collection.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using BrineRia.IxriLio.OXML.Converters.PresentationML;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Presentation;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using Xunit;
using static OXMLConverters.Tests.Pptx.PptxTestPackage;

namespace OXMLConverters.Tests.Pptx
{
    /// <summary>The ordering, numbering, linking and value rules the jobs rest on.</summary>
    [Collection("Pptx")]
    public class PresentationRulesTests
    {
        /// <summary>
        /// The relationship type from a slide to its layout, used to follow each slide to its
        /// layout part.
        /// </summary>
        private const string LayoutType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideLayout";

        [Fact]
        public void ThemeCreatedLast_PartsAreReorderedAndEverythingIsWritten()
        {
            string path = NewPath();
            // The theme is left out of Start so it can be created after the layout and the slide.
            PresentationMLPackage package = Start(path, withTheme: false);
            PresentationMLSlideLayout layout = new PresentationMLSlideLayout();
            new PresentationMLNormalSlide(layout);
            // Two themes are created last, and both must still be written, as theme1 and theme2.
            new PresentationMLTheme();
            new PresentationMLTheme();
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                PackagePart slide = Slides(saved).Single();
                // The layout given to the slide is still the first layout part, even though the
                // themes were created after it.
                Assert.Equal("/ppt/slideLayouts/slideLayout1.xml", SingleTarget(saved, slide, LayoutType).Uri.ToString());
                Assert.True(saved.PartExists(new Uri("/ppt/theme/theme1.xml", UriKind.Relative)));
                Assert.NotNull(Xml(saved, "/ppt/theme/theme2.xml").Root.Element(A + "themeElements"));
            }
            File.Delete(path);
        }

        [Fact]
        public void FinalizePackage_ResetsNumbering_SoTheNextPackageStartsAgain()
        {
            string first = NewPath(), second = NewPath();
            // Both packages are built the same way and only the second is read. Every number
            // checked below therefore shows that finishing the first package reset the counters.
            foreach (string path in new[] { first, second })
            {
                PresentationMLPackage package = Start(path);
                new PresentationMLNormalSlide();
                new PresentationMLImage(new byte[] { 1, 2, 3 }, "png");
                new PresentationMLNormalSlide();
                Save(package);
            }

            using (Package saved = Package.Open(second, FileMode.Open, FileAccess.Read))
            {
                Assert.Equal(new[] { "/ppt/slides/slide1.xml", "/ppt/slides/slide2.xml" }, Slides(saved).Select(s => s.Uri.ToString()));
                XElement root = Xml(Presentation(saved)).Root;
                // The first slide id is 256 again, and the master id is again the value the writer
                // starts from.
                Assert.Equal("256", (string)root.Element(P + "sldIdLst").Elements(P + "sldId").First().Attribute("id"));
                Assert.Equal("2147483648", (string)root.Descendants(P + "sldMasterId").Single().Attribute("id"));
                // Package relationship ids restart as well, so the first one is rId1 again.
                Assert.Equal("rId1", saved.GetRelationships().First().Id);
                Assert.True(saved.PartExists(new Uri("/ppt/media/image1.png", UriKind.Relative)));
                Assert.True(saved.PartExists(new Uri("/ppt/theme/theme1.xml", UriKind.Relative)));
                Assert.True(saved.PartExists(new Uri("/ppt/slideLayouts/slideLayout1.xml", UriKind.Relative)));
            }
            File.Delete(first);
            File.Delete(second);
        }

        [Fact]
        public void SlideWithoutLayout_GetsOwnLayoutListedInMaster_ImageLinksFromItsSlide()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            // Neither slide is given a layout, so each gets one of its own.
            new PresentationMLNormalSlide();
            // The image is created after the first slide and before the second.
            PresentationMLImage image = new PresentationMLImage(new byte[] { 1, 2, 3 }, "png");
            new PresentationMLNormalSlide();
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                PackagePart master = SingleTarget(saved, Presentation(saved),
                    "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideMaster");
                string[] listed = Xml(master).Root.Element(P + "sldLayoutIdLst").Elements(P + "sldLayoutId")
                    .Select(id => Target(saved, master, (string)id.Attribute(R + "id")).Uri.ToString()).ToArray();
                PackagePart[] slides = Slides(saved);
                // The master lists the layouts in the same order as the slides that use them.
                Assert.Equal(slides.Select(s => SingleTarget(saved, s, LayoutType).Uri.ToString()), listed);
                // Two slides give two distinct layouts, not one shared layout.
                Assert.Equal(2, listed.Distinct().Count());
                // The image is linked from the slide created just before it, and the later slide
                // has no relationship with its id.
                Assert.Equal("/ppt/media/image1.png", Target(saved, slides[0], image.RelationId).Uri.ToString());
                Assert.False(slides[1].RelationshipExists(image.RelationId));
            }
            File.Delete(path);
        }

        [Fact]
        public void ShapeTree_WritesPicturesAndEmptyShapesFirst_EmptyBodyGetsPlaceholderRun()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            PresentationMLNormalSlide slide = new PresentationMLNormalSlide();
            // Shapes are added in this order: one with no body, a text shape, a picture, and one
            // with an empty body.
            slide.Content.Shapes.Shapes.Add(new Shape { Body = null });
            slide.Content.Shapes.Shapes.Add(TextShape("text"));
            slide.Content.Shapes.Shapes.Add(new Picture());
            slide.Content.Shapes.Shapes.Add(new Shape());
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                XElement tree = Xml(Slides(saved)[0]).Descendants(P + "spTree").Single();
                // The picture is written first though it was added third, and the text shape is
                // written last. nvGrpSpPr and grpSpPr open the shape tree.
                Assert.Equal(new[] { "nvGrpSpPr", "grpSpPr", "pic", "sp", "sp", "sp" }, tree.Elements().Select(e => e.Name.LocalName));
                // The second shape written is the one whose Body is null, so it has no txBody at
                // all.
                Assert.Null(tree.Elements(P + "sp").ElementAt(1).Element(P + "txBody"));
                // The first shape written had an empty body, so it gets a placeholder run of one
                // space with size 100.
                XElement empty = tree.Elements(P + "sp").First().Element(P + "txBody").Element(A + "p").Element(A + "r");
                Assert.Equal(" ", empty.Element(A + "t").Value);
                Assert.Equal("100", (string)empty.Element(A + "rPr").Attribute("sz"));
                Assert.Equal("text", tree.Elements(P + "sp").Last().Descendants(A + "t").Single().Value);
            }
            File.Delete(path);
        }

        [Fact]
        public void Values_TableSizesRaisedToMinimum_InvalidXmlCharactersDropped()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            PresentationMLNormalSlide slide = new PresentationMLNormalSlide();
            Table table = new Table();
            // A width of 5 and a height of 10 are below the writer's floors, and come back raised
            // to 208280 and 97790.
            table.Grid.AddCol(new GridCol("5"));
            Row row = new Row(10);
            Cell cell = new Cell();
            // U+0001 and U+0008 are not allowed in XML 1.0 text and are dropped, leaving "abc".
            cell.AddContent(new Paragraph(Run("a\u0001b\u0008c")));
            row.AddCell(cell);
            table.AddRow(row);
            // Offset and Extents without arguments leave the frame itself empty; only the table
            // sizes are checked.
            slide.Content.Shapes.Shapes.Add(new GraphicFrame(table, new PresentationTwoDTransform(new Offset(), new Extents())));
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                XElement tbl = Xml(Slides(saved)[0]).Descendants(A + "tbl").Single();
                Assert.Equal("208280", (string)tbl.Descendants(A + "gridCol").Single().Attribute("w"));
                Assert.Equal("97790", (string)tbl.Element(A + "tr").Attribute("h"));
                Assert.Equal("abc", tbl.Descendants(A + "t").Single().Value);
            }
            File.Delete(path);
        }

        [Fact]
        public void ImageFromFile_IsCopiedIntoPackage_AndTheFileIsKept()
        {
            // The file has a .jpeg extension, which the media part name and content type are
            // expected to follow.
            string picture = Path.Combine(Path.GetTempPath(), "pptx-test-" + Guid.NewGuid().ToString("N") + ".jpeg");
            File.WriteAllBytes(picture, new byte[] { 9, 8, 7 });
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            new PresentationMLNormalSlide();
            // The image is given by path, so its bytes are read from the file when the package is
            // written.
            new PresentationMLImage(picture);
            Save(package);

            // The source file must still exist after saving, because its bytes are copied into the
            // package.
            Assert.True(File.Exists(picture));
            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                PackagePart media = saved.GetPart(new Uri("/ppt/media/image1.jpeg", UriKind.Relative));
                Assert.Equal("image/jpeg", media.ContentType);
                using (MemoryStream bytes = new MemoryStream())
                {
                    media.GetStream().CopyTo(bytes);
                    Assert.Equal(new byte[] { 9, 8, 7 }, bytes.ToArray());
                }
            }
            File.Delete(path);
            File.Delete(picture);
        }

        [Fact]
        public void ImageFromMissingFile_WritePackageThrows()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            new PresentationMLNormalSlide();
            new PresentationMLImage(Path.Combine(Path.GetTempPath(), "pptx-test-missing-" + Guid.NewGuid().ToString("N") + ".png"));
            // The missing file is only noticed when WritePackage reads it, not when the image is
            // created.
            Assert.Throws<FileNotFoundException>(() => package.WritePackage());
            package.FinalizePackage();
            // File.Delete does not throw if nothing was written at this path.
            File.Delete(path);
        }

        [Fact]
        public void TwoPictures_EachImagePartHoldsItsOwnBytes_NoStrayTempFolderInWorkingFolder()
        {
            byte[] first = { 1, 2, 3 }, second = { 4, 5, 6, 7 };
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            new PresentationMLNormalSlide();
            // This image is disposed before the package is written, yet its part must still hold
            // its bytes.
            PresentationMLImage disposed = new PresentationMLImage(first, "png");
            disposed.Dispose();
            // Both relationship ids are read before saving, so they can be followed from the first
            // slide afterwards.
            string[] ids = { disposed.RelationId, new PresentationMLImage(second, "png").RelationId };
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                // Each id must lead to a part holding its own image's bytes, not the other
                // image's.
                foreach (var (id, bytes) in new[] { (ids[0], first), (ids[1], second) })
                    using (MemoryStream copy = new MemoryStream())
                    {
                        Target(saved, Slides(saved)[0], id).GetStream().CopyTo(copy);
                        Assert.Equal(bytes, copy.ToArray());
                    }
            }
            // No entry name in the working folder may contain a backslash. Such a name appears
            // when a backslash-joined path is used as a file name on a system whose separator is
            // the slash.
            Assert.DoesNotContain(Directory.GetFileSystemEntries(Directory.GetCurrentDirectory()), e => Path.GetFileName(e).Contains('\\'));
            File.Delete(path);
        }

        [Fact]
        public void DefaultTextStyle_BulletColour_CellMargins_AreWrittenInDrawingMLInSchemaOrder()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            // The default text style belongs to the presentation singleton that Start already
            // created.
            PresentationDefaultTextStyle style = PresentationMLPresentation.GetInstance().TextStyle;
            style.ParagraphStyle = new DefaultParagraphStyle();
            // Only the default paragraph style is set, yet all nine level styles are expected as
            // well.
            style.ParagraphStyle.Rtl = false;
            PresentationMLNormalSlide slide = new PresentationMLNormalSlide();
            Shape shape = TextShape("item");
            ParagraphProperties paragraph = shape.Body.Paragraphs[0].Properties;
            paragraph.SpaceAfter = new SpacingBase { SpacingValue = new SpacingPoints(600) };
            paragraph.Bullet_Color = new BulletColor { Color = new SRGBColor("FF0000") };
            paragraph.BulletFont = new BulletFont("Arial");
            // Fractional values are rounded to the nearest whole number: 457200.4 gives 457200 and
            // -342900.6 gives -342901.
            paragraph.MarginLeft = 457200.4;
            paragraph.Indentation = -342900.6;
            slide.Content.Shapes.Shapes.Add(shape);
            Table table = new Table();
            table.Grid.AddCol(new GridCol("914400"));
            Row row = new Row(370840);
            Cell cell = new Cell();
            cell.Properties.InnerMarginLeft = 1;
            cell.Properties.InnerMarginRight = 2;
            cell.Properties.InnerMarginTop = 3;
            // The bottom margin of 4.4 comes back as "4".
            cell.Properties.InnerMarginBottom = 4.4;
            cell.AddContent(new Paragraph(Run("cell")));
            row.AddCell(cell);
            table.AddRow(row);
            slide.Content.Shapes.Shapes.Add(new GraphicFrame(table, new PresentationTwoDTransform(new Offset(), new Extents(1440, 720))));
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                XElement defaults = Xml(Presentation(saved)).Root.Element(P + "defaultTextStyle");
                // defPPr comes first, then lvl1pPr to lvl9pPr, ten children in all.
                Assert.Equal(new[] { A + "defPPr" }.Concat(Enumerable.Range(1, 9).Select(i => A + ("lvl" + i + "pPr"))),
                    defaults.Elements().Select(e => e.Name));
                // Rtl false is written as the text "false".
                Assert.Equal("false", (string)defaults.Element(A + "defPPr").Attribute("rtl"));
                XElement slideXml = Xml(Slides(saved)[0]).Root;
                XElement pPr = slideXml.Descendants(P + "sp").Single().Descendants(A + "pPr").Single();
                // The three children must follow the DrawingML schema sequence: spacing after,
                // bullet colour, then bullet font.
                Assert.Equal(new[] { A + "spcAft", A + "buClr", A + "buFont" }, pPr.Elements().Select(e => e.Name));
                Assert.Equal("FF0000", (string)pPr.Element(A + "buClr").Element(A + "srgbClr").Attribute("val"));
                Assert.Equal(new[] { "457200", "-342901" }, new[] { "marL", "indent" }.Select(m => (string)pPr.Attribute(m)));
                XElement tcPr = slideXml.Descendants(A + "tc").Single().Element(A + "tcPr");
                Assert.Equal(new[] { "1", "2", "3", "4" }, new[] { "marL", "marR", "marT", "marB" }.Select(m => (string)tcPr.Attribute(m)));
            }
            File.Delete(path);
        }

        /// <summary>
        /// A property part with empty Generate and DisposePartElements, so the test can create one
        /// without writing anything.
        /// </summary>
        private class PropPart : PresentationMLPresentationPropPart
        {
            public override void Generate() { }
            public override void DisposePartElements() { }
        }

        [Fact]
        public void PropPart_IsListedOnce()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            PropPart part = new PropPart();
            // Constructing the part registers it with the package, and it must appear in Parts
            // exactly once.
            Assert.Single(package.Parts, p => p == part);
            package.FinalizePackage();
            File.Delete(path);
        }

        [Fact]
        public void TableCellBordersInSchemaOrder_TextFontTypefaceWritten_HexToCharReadsHexCode()
        {
            // Elements are generated straight into a bare XmlDocument. No package is started here,
            // so nothing is saved.
            XmlDocument doc = XmlUtility.CreateDocument("p:sld");
            TableCellProperties cell = new TableCellProperties();
            // Borders are set top, bottom, right, left, but must come out left, right, top,
            // bottom, as the schema orders them.
            cell.TopBorder = new TopBorderLineProperties { LineWidth = 1 };
            cell.BottomBorder = new BottomBorderLineProperties { LineWidth = 1 };
            cell.RightBorder = new RightBorderLineProperties { LineWidth = 1 };
            cell.LeftBorder = new LeftBorderLineProperties { LineWidth = 1 };
            XmlNode tcPr = cell.Generate(doc.DocumentElement);
            Assert.Equal(new[] { "a:lnL", "a:lnR", "a:lnT", "a:lnB" }, tcPr.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
            // The typeface given to a:latin must be written as its typeface attribute.
            XmlNode latin = new TextFont("a:latin") { TypeFace = "Arial" }.Generate(doc.DocumentElement);
            Assert.Equal("Arial", latin.Attributes["typeface"].Value);
            // HexToChar reads the decimal digits of its argument as hex: 41 gives 0x41, which is
            // 'A', and 2022 gives U+2022.
            Assert.Equal(new[] { 'A', '\u2022' }, new[] { UnitConverterUtilityNumeric.HexToChar(41), UnitConverterUtilityNumeric.HexToChar(2022) });
        }
    }
}
