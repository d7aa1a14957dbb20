/*
 * Builds one .docx through the DocxTestPackage helpers with every kind of content the writer
 * offers, then checks the saved package against packaging and WordprocessingML rules. All content
 * is added inside the Build callback, between CreatePackage and WritePackage, so the writer's
 * static state sees it. The assertions afterwards only read the reopened package. The class sits
 * in the "Docx" collection, so no other test touches that static state while it runs.
 */
using System;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts;
using Xunit;
using static OXMLConverters.Tests.Docx.DocxTestPackage;

namespace OXMLConverters.Tests.Docx
{
    [Collection("Docx")]
    public class PackageValidityTests
    {
        /// <summary>
        /// A package built like the example: every relationship resolves, every XML part is
        /// well-formed and in the WordprocessingML namespaces, and it holds what was given.
        /// </summary>
        [Fact]
        public void ExampleLikePackage_IsAValidWordPackage()
        {
            using (Package package = Build(doc =>
            {
                Paragraph title = new Paragraph("Title text");
                // Centred justification and a style id give the title paragraph properties to
                // write, so it is more than bare text.
                title.Properties = new ParagraphProperties { Justifyprop = new Justify(JustifyType.center) };
                title.Style = new ParagraphStyle { StyleId = "Heading" };
                doc.AddContent(title);
                // The list item text "Item" is one of the strings searched for at the end.
                DocumentJobsTests.AddList(doc, new Level(0, BulletsTypes.Decimal), "Item");
                Table table = new Table();
                Row row = new Row();
                Cell cell = new Cell();
                cell.AddContent(new Paragraph("Cell text"));
                row.AddCell(cell);
                table.AddRow(row);
                doc.AddContent(table);
                WordProcessingMLHeader header = new WordProcessingMLHeader();
                header.AddContent(new Paragraph("Header text"));
                // The header is tied to the section only through its RelationId. The r:id check
                // below fails if that id is not a relationship of the main part.
                doc.CurrentSection.HeaderReferences.Add(new HeaderReference(HeaderFooterReferenceType.Default, header.RelationId));
                WordProcessingMLFooter footer = new WordProcessingMLFooter();
                footer.AddContent(new Paragraph("Footer text"));
                doc.CurrentSection.FooterReferences.Add(new FooterReference(HeaderFooterReferenceType.Default, footer.RelationId));
                // These bytes are only stored in the image part; nothing here reads them back.
                WordProcessingMLImage image = new WordProcessingMLImage(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, "png");
                PictureDrawing pic = new PictureDrawing { PictureFill = new PictureFill { Blip = new Blip(image.RelationId) } };
                InlineDrawing inline = new InlineDrawing { Extent = new Extent(720, 720), Graphic = new Graphic { GraphicData = new GraphicData { PictureDrawing = pic } } };
                TextRun picture = new TextRun();
                picture.RunContents.Add(new Drawing { InlineDrawing = inline });
                TextRun link = new TextRun { Hyperlink = new WordProcessingMLHyperlink("https://example.com/") };
                link.RunContents.Add(new RunText("Link text"));
                Paragraph p = new Paragraph();
                p.AddTextRun(picture);
                p.AddTextRun(link);
                doc.AddContent(p);
                // Settings come from their own singleton, not from doc, so they are set inside the
                // callback before the package is written.
                WordProcessingMLSettings.GetInstance().DocumentSettings = new DocumentSettings { DefaultTab = new DefaultTabStop(720) };
            }))
            {
                // Every element name in every XML part must use one of these namespaces; attribute
                // namespaces are not checked.
                XNamespace[] allowed = { W, R, A, "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing",
                    "http://schemas.openxmlformats.org/drawingml/2006/picture", "http://schemas.openxmlformats.org/package/2006/metadata/core-properties" };
                foreach (PackageRelationship relationship in package.GetRelationships())
                {
                    // Package-level relationships are resolved against the root, and each must
                    // name a part that exists.
                    Assert.True(package.PartExists(PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), relationship.TargetUri)));
                }
                string text = "";
                // Relationship parts also have an XML content type, so they are excluded by name
                // and left to System.IO.Packaging.
                foreach (PackagePart part in package.GetParts().Where(x => x.ContentType.EndsWith("xml") && !x.Uri.OriginalString.EndsWith(".rels")))
                {
                    // Only internal targets are resolved: the hyperlink is an external
                    // relationship whose target is not a part.
                    foreach (PackageRelationship relationship in part.GetRelationships().Where(r => r.TargetMode == TargetMode.Internal))
                    {
                        Assert.True(package.PartExists(PackUriHelper.ResolvePartUri(part.Uri, relationship.TargetUri)), relationship.TargetUri.ToString());
                    }
                    XDocument xml = Xml(part);
                    Assert.All(xml.Root.DescendantsAndSelf(), e => Assert.Contains(e.Name.Namespace, allowed));
                    // The "|" after each part keeps text from two parts from running together into
                    // a false match.
                    text += string.Concat(xml.Root.Descendants(W + "t").Select(t => t.Value)) + "|";
                    foreach (XElement withId in xml.Root.Descendants().Where(e => e.Attribute(R + "id") != null || e.Attribute(R + "embed") != null))
                    {
                        // A drawing's blip carries r:embed rather than r:id, and either must be a
                        // relationship id of the part that holds the element.
                        string id = (string)(withId.Attribute(R + "id") ?? withId.Attribute(R + "embed"));
                        Assert.True(part.RelationshipExists(id), id);
                    }
                }
                // Each string may appear in any part, so header and footer text found in their own
                // parts counts.
                foreach (string given in new[] { "Title text", "Item", "Cell text", "Header text", "Footer text", "Link text" })
                {
                    Assert.Contains(given, text);
                }
                Assert.Equal(W + "document", Xml(MainPart(package)).Root.Name);
            }
        }
    }
}
