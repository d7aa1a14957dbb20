using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using BrineRia.IxriLio.OXML.Converters.PresentationML;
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
    /// <summary>The ordering, numbering, linking and value rules the jobs rest on.</summary>
    [Collection("Pptx")]
    public class PresentationRulesTests
    {
        private const string LayoutType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideLayout";

        [Fact]
        public void ThemeCreatedLast_PartsAreReorderedAndEverythingIsWritten()
        {
            string path = NewPath();
            PresentationMLPackage package = Start(path, withTheme: false);
            PresentationMLSlideLayout layout = new PresentationMLSlideLayout();
            new PresentationMLNormalSlide(layout);
            new PresentationMLTheme();
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                PackagePart slide = Slides(saved).Single();
                Assert.Equal("/ppt/slideLayouts/slideLayout1.xml", SingleTarget(saved, slide, LayoutType).Uri.ToString());
                Assert.True(saved.PartExists(new Uri("/ppt/theme/theme1.xml", UriKind.Relative)));
            }
            File.Delete(path);
        }

        [Fact]
        public void FinalizePackage_ResetsNumbering_SoTheNextPackageStartsAgain()
        {
            string first = NewPath(), second = NewPath();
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
                Assert.Equal("256", (string)root.Element(P + "sldIdLst").Elements(P + "sldId").First().Attribute("id"));
                Assert.Equal("2147483648", (string)root.Descendants(P + "sldMasterId").Single().Attribute("id"));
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
            new PresentationMLNormalSlide();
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
                Assert.Equal(slides.Select(s => SingleTarget(saved, s, LayoutType).Uri.ToString()), listed);
                Assert.Equal(2, listed.Distinct().Count());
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
            slide.Content.Shapes.Shapes.Add(TextShape("text"));
            slide.Content.Shapes.Shapes.Add(new Picture());
            slide.Content.Shapes.Shapes.Add(new Shape());
            Save(package);

            using (Package saved = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                XElement tree = Xml(Slides(saved)[0]).Descendants(P + "spTree").Single();
                Assert.Equal(new[] { "nvGrpSpPr", "grpSpPr", "pic", "sp", "sp" }, tree.Elements().Select(e => e.Name.LocalName));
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
            table.Grid.AddCol(new GridCol("5"));
            Row row = new Row(10);
            Cell cell = new Cell();
            cell.AddContent(new Paragraph(Run("a\u0001b\u0008c")));
            row.AddCell(cell);
            table.AddRow(row);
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
        public void ImageFromFile_IsCopiedIntoPackage_AndTheFileIsDeleted()
        {
            string picture = Path.Combine(Path.GetTempPath(), "pptx-test-" + Guid.NewGuid().ToString("N") + ".jpeg");
            File.WriteAllBytes(picture, new byte[] { 9, 8, 7 });
            string path = NewPath();
            PresentationMLPackage package = Start(path);
            new PresentationMLNormalSlide();
            new PresentationMLImage(picture);
            Save(package);

            Assert.False(File.Exists(picture));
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
        }
    }
}
