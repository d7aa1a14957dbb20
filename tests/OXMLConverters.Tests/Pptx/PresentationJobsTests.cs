/*
 * Exercises each job of the PresentationML writer end to end. Every test starts a package with
 * Start, creates a slide and its content, and saves. It then reopens the file with
 * System.IO.Packaging and checks the XML and the part structure. Content reaches the writer either
 * by construction or by being added to a slide's shape list. Slide and image objects are kept only
 * when a later step needs their ids. Each test deletes its temp file at the end, and the "Pptx"
 * collection keeps the writer's static numbering from being used by two tests at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using BrineRia.IxriLio.OXML.Converters.PresentationML;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts;
using Xunit;
using static OXMLConverters.Tests.Pptx.PptxTestPackage;

namespace OXMLConverters.Tests.Pptx
{
    /// <summary>One test per job the .pptx writer offers, each read back from the saved file.</summary>
    [Collection("Pptx")]
    public class PresentationJobsTests
    {
        /// <summary>
        /// Image bytes written to the media part and compared byte for byte after reading back.
        /// </summary>
        private static readonly byte[] Png = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

        [Fact]
        public void CreatePresentation_AddSlides_ListsMasterAndEachSlide()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            // Both slides are created without layouts, yet the assertions below expect each one to
            // be linked to a slide layout.
            new PresentationMLNormalSlide();
            new PresentationMLNormalSlide();
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                PackagePart presentation = Presentation(saved);
                Assert.Equal("/ppt/presentation.xml", presentation.Uri.ToString());
                XElement root = Xml(presentation).Root;
                Assert.Equal(P + "presentation", root.Name);
                XElement masterId = root.Element(P + "sldMasterIdLst").Elements(P + "sldMasterId").Single();
                Assert.Equal(P + "sldMaster", Xml(Target(saved, presentation, (string)masterId.Attribute(R + "id"))).Root.Name);
                // Slide ids count up from 256 in creation order, so two slides give 256 and 257.
                Assert.Equal(new[] { "256", "257" },
                    root.Element(P + "sldIdLst").Elements(P + "sldId").Select(e => (string)e.Attribute("id")));
                // These are the slide and notes sizes the writer fills in by default, since the
                // test gives no size.
                Assert.Equal("9001125", (string)root.Element(P + "sldSz").Attribute("cx"));
                Assert.Equal("6858000", (string)root.Element(P + "notesSz").Attribute("cx"));

                PackagePart[] slides = Slides(saved);
                // Slide part names follow creation order and start at 1.
                Assert.Equal(new[] { "/ppt/slides/slide1.xml", "/ppt/slides/slide2.xml" }, slides.Select(s => s.Uri.ToString()));
                foreach (PackagePart slide in slides)
                {
                    Assert.Equal(P + "sld", Xml(slide).Root.Name);
                    // Each slide must have exactly one slideLayout relationship, and its target
                    // must parse as a layout.
                    PackagePart layout = SingleTarget(saved, slide,
                        "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideLayout");
                    Assert.Equal(P + "sldLayout", Xml(layout).Root.Name);
                }
            }
            File.Delete(path);
        }

        [Fact]
        public void PutText_WritesShapeWithRunText()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            PresentationMLNormalSlide slide = new PresentationMLNormalSlide();
            // The angle brackets must be escaped in the saved XML, and reading Value gives the
            // original text back.
            Shape shape = TextShape("Hello <world>");
            // TextShape puts one run in one paragraph, so the first run of the current paragraph
            // is that run.
            TextRun run = (TextRun)shape.Body.CurrentParagraph.TextRuns[0];
            // The font size is written as given and read back as "2400", and Bold true is written
            // as "1".
            run.Properties.FontSize = 2400;
            run.Properties.Bold = true;
            slide.Content.Shapes.Shapes.Add(shape);
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                XElement sp = Xml(Slides(saved)[0]).Descendants(P + "sp").Single();
                // The offset of 720 set in TextShape comes back scaled by 635, as 457200.
                Assert.Equal("457200", (string)sp.Descendants(A + "off").Single().Attribute("x"));
                XElement r = sp.Element(P + "txBody").Element(A + "p").Element(A + "r");
                Assert.Equal("Hello <world>", r.Element(A + "t").Value);
                Assert.Equal("2400", (string)r.Element(A + "rPr").Attribute("sz"));
                Assert.Equal("1", (string)r.Element(A + "rPr").Attribute("b"));
            }
            File.Delete(path);
        }

        [Fact]
        public void PutTable_WritesGraphicFrameWithTableRowsAndCells()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            PresentationMLNormalSlide slide = new PresentationMLNormalSlide();
            Table table = new Table();
            // Column widths are given as strings and appear unchanged in tblGrid.
            table.Grid.AddCol(new GridCol("914400"));
            table.Grid.AddCol(new GridCol("914400"));
            for (int r = 0; r < 2; r++)
            {
                // Every row gets the same height, which is checked on each a:tr below.
                Row row = new Row(370840);
                for (int c = 0; c < 2; c++)
                {
                    Cell cell = new Cell();
                    // The cell text names its row and column, so the order read back can be
                    // checked.
                    cell.AddContent(new Paragraph(Run("r" + r + "c" + c)));
                    row.AddCell(cell);
                }
                table.AddRow(row);
            }
            slide.Content.Shapes.Shapes.Add(new GraphicFrame(table,
                new PresentationTwoDTransform(new Offset(720, 720), new Extents(2880, 1440))));
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                XElement frame = Xml(Slides(saved)[0]).Descendants(P + "graphicFrame").Single();
                Assert.Equal("1828800", (string)frame.Element(P + "xfrm").Element(A + "ext").Attribute("cx"));
                XElement data = frame.Element(A + "graphic").Element(A + "graphicData");
                // The graphicData uri marks the frame as holding a DrawingML table.
                Assert.Equal("http://schemas.openxmlformats.org/drawingml/2006/table", (string)data.Attribute("uri"));
                XElement tbl = data.Element(A + "tbl");
                Assert.Equal(new[] { "914400", "914400" },
                    tbl.Element(A + "tblGrid").Elements(A + "gridCol").Select(g => (string)g.Attribute("w")));
                // Cells are read row by row, so the expected order is row-major.
                Assert.Equal(new[] { "r0c0", "r0c1", "r1c0", "r1c1" },
                    tbl.Elements(A + "tr").Elements(A + "tc").Select(tc => tc.Element(A + "txBody").Descendants(A + "t").Single().Value));
                Assert.All(tbl.Elements(A + "tr"), tr => Assert.Equal("370840", (string)tr.Attribute("h")));
            }
            File.Delete(path);
        }

        [Fact]
        public void PutPicture_WritesPicLinkedToImagePart()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            PresentationMLNormalSlide slide = new PresentationMLNormalSlide();
            // The picture fill refers to the image through its RelationId. The slide's
            // relationship with that id must lead to the media part.
            PresentationMLImage image = new PresentationMLImage(Png, "png");
            Picture picture = new Picture();
            picture.NonVisualPicProperties = new NonVisualPicProperties();
            picture.PictureFill = new PictureFill(image.RelationId);
            picture.ShapeProperties = new ShapeProperties();
            slide.Content.Shapes.Shapes.Add(picture);
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                PackagePart slidePart = Slides(saved)[0];
                XElement blip = Xml(slidePart).Descendants(P + "pic").Single().Element(P + "blipFill").Element(A + "blip");
                // The r:embed on the blip is a relationship id of the slide part, so it is
                // resolved from the slide with Target.
                PackagePart media = Target(saved, slidePart, (string)blip.Attribute(R + "embed"));
                Assert.Equal("/ppt/media/image1.png", media.Uri.ToString());
                // The content type is expected to match the "png" extension passed to the image.
                Assert.Equal("image/png", media.ContentType);
                using (MemoryStream bytes = new MemoryStream())
                {
                    // The stream is copied whole so the stored bytes can be compared with Png
                    // exactly.
                    media.GetStream().CopyTo(bytes);
                    Assert.Equal(Png, bytes.ToArray());
                }
            }
            File.Delete(path);
        }

        [Fact]
        public void ApplyTheme_LinksDefaultThemeFromPresentationAndMaster()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            // No theme is created here beyond the one Start makes, so that default theme is the
            // one linked.
            new PresentationMLNormalSlide();
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                const string themeType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/theme";
                PackagePart presentation = Presentation(saved);
                // The presentation part must have exactly one theme relationship, pointing at
                // theme1.
                PackagePart theme = SingleTarget(saved, presentation, themeType);
                Assert.Equal("/ppt/theme/theme1.xml", theme.Uri.ToString());
                PackagePart master = SingleTarget(saved, presentation,
                    "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideMaster");
                // The master must point at the same theme part as the presentation, not at a
                // second theme.
                Assert.Equal(theme.Uri, SingleTarget(saved, master, themeType).Uri);

                XElement elements = Xml(theme).Root.Element(A + "themeElements");
                // The default theme's colour scheme has twelve entries, and each of its three
                // format lists holds three styles.
                Assert.Equal(12, elements.Element(A + "clrScheme").Elements().Count());
                Assert.NotNull(elements.Element(A + "fontScheme").Element(A + "majorFont"));
                XElement format = elements.Element(A + "fmtScheme");
                Assert.Equal(3, format.Element(A + "fillStyleLst").Elements().Count());
                Assert.Equal(3, format.Element(A + "lnStyleLst").Elements().Count());
                Assert.Equal("orthographicFront", (string)format.Descendants(A + "camera").Single().Attribute("prst"));
                Assert.Equal(3, format.Element(A + "bgFillStyleLst").Elements().Count());
            }
            File.Delete(path);
        }

        /// <summary>
        /// Saves a package built like the example and checks it is valid: every relationship and
        /// every r:id in the XML resolves to a part, every XML part parses with a root in the
        /// PresentationML, DrawingML or core-properties namespace, and the content is all there.
        /// </summary>
        [Fact]
        public void Save_ExampleLikePackage_IsValidAndHoldsEverything()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            // Creating the presentation properties singleton is what adds presProps.xml, which is
            // checked below.
            PresentationMLPresentationProp.GetInstance();
            DocInfo info = new DocInfo();
            // The text given to DocInfo comes back as dc:title in core.xml.
            info.AddDocInfo("Report");
            PresentationMLDocProps.GetInstance().pdocinfo = info;

            PresentationMLNormalSlide first = new PresentationMLNormalSlide();
            first.Content.Shapes.Shapes.Add(TextShape("first"));
            PresentationMLImage image = new PresentationMLImage(Png, "png");
            Picture picture = new Picture();
            picture.NonVisualPicProperties = new NonVisualPicProperties();
            picture.PictureFill = new PictureFill(image.RelationId);
            // A stretch fill gives the picture fill a child element to write.
            picture.PictureFill.Stretch = new Stretch(new FillRectangle());
            picture.ShapeProperties = new ShapeProperties();
            first.Content.Shapes.Shapes.Add(picture);
            PresentationMLNormalSlide second = new PresentationMLNormalSlide();
            second.Content.Shapes.Shapes.Add(TextShape("second"));
            Table table = new Table();
            table.Grid.AddCol(new GridCol("914400"));
            Row row = new Row(370840);
            Cell cell = new Cell();
            cell.AddContent(new Paragraph(Run("cell")));
            row.AddCell(cell);
            table.AddRow(row);
            second.Content.Shapes.Shapes.Add(new GraphicFrame(table, new PresentationTwoDTransform(new Offset(), new Extents(1440, 720))));
            Save(package);

            XNamespace core = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties";
            // Only the root element's namespace is checked here, so child elements may use other
            // namespaces.
            XNamespace[] allowed = { P, A, core };
            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                // Package-level relationships are resolved from the root, and the message names
                // any target that is missing.
                foreach (PackageRelationship rel in saved.GetRelationships())
                    Assert.True(saved.PartExists(PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), rel.TargetUri)), rel.TargetUri.ToString());
                List<string> xmlParts = new List<string>();
                foreach (PackagePart part in saved.GetParts())
                {
                    // Relationship parts are only parsed, to show they are well-formed. Their
                    // targets are checked through the part that owns them.
                    if (PackUriHelper.IsRelationshipPartUri(part.Uri))
                    {
                        Xml(part);
                        continue;
                    }
                    // Every relationship of a part is resolved, internal or not.
                    foreach (PackageRelationship rel in part.GetRelationships())
                        Assert.True(saved.PartExists(PackUriHelper.ResolvePartUri(part.Uri, rel.TargetUri)), part.Uri + " -> " + rel.TargetUri);
                    // Parts such as the image have a non-XML content type and are skipped. XML
                    // part types end in "+xml".
                    if (!part.ContentType.EndsWith("+xml"))
                        continue;
                    xmlParts.Add(part.Uri.ToString());
                    XDocument doc = Xml(part);
                    Assert.Contains(doc.Root.Name.Namespace, allowed);
                    // Every attribute in the relationships namespace, such as r:id or r:embed,
                    // must name a relationship of the part that holds it.
                    foreach (XAttribute id in doc.Descendants().Attributes().Where(a => a.Name.Namespace == R))
                        Assert.True(part.RelationshipExists(id.Value), part.Uri + " " + id.Name + "=" + id.Value);
                }
                Assert.Contains("/ppt/presProps.xml", xmlParts);
                Assert.Equal("Report", Xml(saved, "/docProps/core.xml").Root.Element((XNamespace)"http://purl.org/dc/elements/1.1/" + "title").Value);

                PackagePart[] slides = Slides(saved);
                Assert.Equal(2, slides.Length);
                // Single fails if a shape landed on the wrong slide, since each slide should hold
                // only its own content.
                Assert.Equal("first", Xml(slides[0]).Descendants(P + "sp").Single().Descendants(A + "t").Single().Value);
                Assert.Single(Xml(slides[0]).Descendants(P + "pic"));
                Assert.Equal("second", Xml(slides[1]).Descendants(P + "sp").Single().Descendants(A + "t").Single().Value);
                Assert.Equal("cell", Xml(slides[1]).Descendants(A + "tc").Single().Descendants(A + "t").Single().Value);
            }
            File.Delete(path);
        }
    }
}
