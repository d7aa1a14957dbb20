/*
 * Checks the rules under the writer's jobs: where section properties go, what an empty document
 * still holds, that finishing a package resets the static state a next document would inherit, and
 * how malformed or missing input is handled. Most tests build a package through Build and read its
 * parts back as XML; two call a utility or a clone directly. State held on static instances, the
 * numbering and settings singletons and WordProcessingMLPackage.Current, is why the class shares
 * the "Docx" xUnit collection and why the last test finalizes the current package itself after a
 * failed write.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts;
using Xunit;
using static OXMLConverters.Tests.Docx.DocxTestPackage;

namespace OXMLConverters.Tests.Docx
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    [Collection("Docx")]
    public class DocumentRulesTests
    {
        [Fact]
        public void Sections_EarlierOnesEndInAParagraphTheLastClosesTheBody()
        {
            // Two sections: the first holds one paragraph, the second starts numbering at page 3
            // and has two columns.
            using (Package package = Build(doc =>
            {
                doc.AddContent(new Paragraph("first"));
                Section second = new Section();
                second.PageNumberingSettings = new PageNumbering(3);
                second.SectionColumns.Count = 2;
                doc.AddSection(second);
                doc.AddContent(new Paragraph("second"));
            }))
            {
                XElement[] children = Body(package).Elements().ToArray();
                // Four children: the first paragraph, an extra paragraph carrying the first
                // section's properties, the second paragraph, and the closing sectPr of the last
                // section.
                Assert.Equal(new[] { "p", "p", "p", "sectPr" }, children.Select(e => e.Name.LocalName));
                // Earlier sections end in a paragraph whose pPr holds their sectPr; only the last
                // sits directly in body.
                XElement firstSection = children[1].Element(W + "pPr").Element(W + "sectPr");
                // Page numbering and columns set on the second section must not leak into the
                // first.
                Assert.Null(firstSection.Element(W + "pgNumType"));
                Assert.Null(firstSection.Element(W + "cols"));
                Assert.Equal("3", (string)children[3].Element(W + "pgNumType").Attribute(W + "start"));
                Assert.Equal("2", (string)children[3].Element(W + "cols").Attribute(W + "num"));
            }
        }

        [Fact]
        public void EmptyDocument_StillHoldsAParagraphAndTheSectionProperties()
        {
            using (Package package = Build(doc => { }))
            {
                // Even with no content the body gets a paragraph before the section properties.
                Assert.Equal(new[] { "p", "sectPr" }, Body(package).Elements().Select(e => e.Name.LocalName));
                // With no style added, the styles part defines Normal.
                XElement style = Xml(TargetOfType(package, "styles")).Root.Element(W + "style");
                Assert.Equal("Normal", (string)style.Attribute(W + "styleId"));
            }
        }

        [Fact]
        public void FinalizePackage_LeavesNothingOfTheLastDocumentForTheNext()
        {
            // The first package gets a numbered list and a run font, both kept in static state,
            // and is closed at once.
            Build(doc =>
            {
                DocumentJobsTests.AddList(doc, new Level(0, BulletsTypes.Decimal), "listed");
                TextRun run = new TextRun { Properties = new RunProperties { Fonts = new RunFonts() } };
                run.Properties.Fonts.TextRunFont = new BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Font();
                run.Properties.Fonts.AsciiFont = "Courier New";
                run.RunContents.Add(new RunText("x"));
                Paragraph p = new Paragraph();
                p.AddTextRun(run);
                doc.AddContent(p);
            }).Close();
            using (Package package = Build(doc => doc.AddContent(new Paragraph("plain"))))
            {
                Assert.Equal("plain", Body(package).Descendants(W + "t").Single().Value);
                // The second document uses neither, so no numbering relationship and an empty font
                // table show both were cleared between packages.
                Assert.Empty(MainPart(package).GetRelationshipsByType(R.NamespaceName + "/numbering"));
                Assert.Empty(Xml(TargetOfType(package, "fontTable")).Root.Elements());
                // The officeDocument relationship is prId0 again, so relationship ids start over
                // for each package.
                Assert.Equal("prId0", package.GetRelationshipsByType(R.NamespaceName + "/officeDocument").Single().Id);
            }
        }

        [Fact]
        public void HexToChar_ReadsTheDigitsAsHex()
        {
            // The decimal literal 41 is read as hex 0x41, which is 65, the code of 'A'.
            Assert.Equal('A', BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.UnitConverterUtilityNumeric.HexToChar(41));
        }

        [Fact]
        public void LevelClone_IsADeepCopy()
        {
            // A level at index 1 gets the text "%2.", one more than its index, and a paragraph
            // indent by default.
            Level level = new Level(1, BulletsTypes.Decimal);
            Level copy = (Level)level.Clone();
            // Changing the copy's text and clearing its indent must leave the original untouched,
            // which a copy sharing those objects would fail.
            copy.LevelTextprop.Value = "%2)";
            copy.LevelParagraphProp.Indent = null;
            Assert.Equal(1, copy.Index);
            Assert.Equal("%2.", level.LevelTextprop.Value);
            Assert.NotNull(level.LevelParagraphProp.Indent);
        }

        [Fact]
        public void Hyperlink_MalformedTargetFallsBackToBlankAndParentPartHoldsTheRelationship()
        {
            using (Package package = Build(doc =>
            {
                WordProcessingMLHeader header = new WordProcessingMLHeader();
                TextRun inHeader = new TextRun();
                inHeader.Hyperlink = new WordProcessingMLHyperlink("https://example.com/h");
                // With ParentPart set to the header, the header part rather than the main part
                // owns this link's relationship.
                inHeader.Hyperlink.ParentPart = header;
                inHeader.RunContents.Add(new RunText("h"));
                Paragraph hp = new Paragraph();
                hp.AddTextRun(inHeader);
                header.AddContent(hp);
                doc.CurrentSection.HeaderReferences.Add(new HeaderReference(HeaderFooterReferenceType.Default, header.RelationId));

                TextRun broken = new TextRun();
                // A string that is not a URI does not fail the write; its relationship points at
                // about:blank.
                broken.Hyperlink = new WordProcessingMLHyperlink("no link here");
                broken.RunContents.Add(new RunText("b"));
                Paragraph p = new Paragraph();
                p.AddTextRun(broken);
                doc.AddContent(p);
            }))
            {
                PackagePart main = MainPart(package);
                string brokenId = (string)Body(package).Descendants(W + "hyperlink").Single().Attribute(R + "id");
                Assert.Equal("about:blank", main.GetRelationship(brokenId).TargetUri.OriginalString);
                PackagePart header = TargetOfType(package, "header");
                string headerLinkId = (string)Xml(header).Root.Descendants(W + "hyperlink").Single().Attribute(R + "id");
                Assert.Equal("https://example.com/h", header.GetRelationship(headerLinkId).TargetUri.OriginalString);
                // The header link's id is also looked up on the main part, which must not hold it
                // as well.
                Assert.False(main.RelationshipExists(headerLinkId));
            }
        }

        [Fact]
        public void HeaderStyle_WhenSetReplacesParagraphPropertiesAndAddsNoDefaultStyles()
        {
            using (Package package = Build(doc =>
            {
                WordProcessingMLHeader header = new WordProcessingMLHeader();
                // Setting Style on the header overrides the paragraph properties of content added
                // to it.
                header.Style = new PStyle("Custom");
                Paragraph p = new Paragraph("top");
                p.Properties = new ParagraphProperties { Justifyprop = new Justify(JustifyType.right) };
                header.AddContent(p);
                doc.CurrentSection.HeaderReferences.Add(new HeaderReference(HeaderFooterReferenceType.Default, header.RelationId));
            }))
            {
                XElement pPr = Xml(TargetOfType(package, "header")).Root.Element(W + "p").Element(W + "pPr");
                // Only pStyle remains; the right justification set on the paragraph is dropped.
                Assert.Equal(new[] { "pStyle" }, pPr.Elements().Select(e => e.Name.LocalName));
                Assert.Equal("Custom", Val(pPr.Element(W + "pStyle")));
                // With its own style set, the header brings no default Header style into the
                // styles part.
                Assert.DoesNotContain(Xml(TargetOfType(package, "styles")).Root.Elements(W + "style"),
                    s => (string)s.Attribute(W + "styleId") == "Header");
            }
        }

        /// <summary>Block content hosted in a run, as a caller defines it (a break or an image).</summary>
        private sealed class Mark : BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.Element, IPContent
        {
            /// <summary>
            /// Built from the tag name alone; being IPContent lets a header or footer take it as
            /// content without a paragraph around it.
            /// </summary>
            public Mark(string tagName) : base(tagName) { }
        }

        [Fact]
        public void HeaderAndFooter_BreakOnlyParagraphJoinsTheNextOnceAndInOrder()
        {
            using (Package package = Build(doc =>
            {
                WordProcessingMLHeader header = new WordProcessingMLHeader();
                WordProcessingMLFooter footer = new WordProcessingMLFooter();
                // The same three items go into header and footer, so both must come out alike.
                foreach (Action<IContent> add in new Action<IContent>[] { header.AddContent, footer.AddContent })
                {
                    // A break and a carriage return with no paragraph around them are held and put
                    // into runs at the start of the next paragraph.
                    add(new Mark("w:br"));
                    add(new Mark("w:cr"));
                    add(new Paragraph("text"));
                }
                // A paragraph added without properties beside the contents.
                header.AddParagraph(new Paragraph());
                footer.AddParagraph(new Paragraph());
                doc.CurrentSection.HeaderReferences.Add(new HeaderReference(HeaderFooterReferenceType.Default, header.RelationId));
                doc.CurrentSection.FooterReferences.Add(new FooterReference(HeaderFooterReferenceType.Default, footer.RelationId));
            }))
            {
                foreach (string type in new[] { "header", "footer" })
                {
                    // Single shows the held content and the next paragraph form one w:p, and the
                    // AddParagraph call added no second one.
                    XElement p = Xml(TargetOfType(package, type)).Root.Elements(W + "p").Single();
                    // br and cr appear once each, before the text, in the order they were added.
                    Assert.Equal(new[] { "br", "cr", "t" }, p.Elements(W + "r").SelectMany(r => r.Elements()).Select(e => e.Name.LocalName));
                }
            }
        }

        [Fact]
        public void FieldCode_PageCountIsAFieldAndAnUnwrittenTypeStandsForNothing()
        {
            using (Package package = Build(doc =>
            {
                Paragraph p = new Paragraph();
                // A page count field is written as fldSimple with " NUMPAGES ".
                p.AddTextRun(new TextRun { FieldCode = new FieldCode(FieldCodeType.numberofpages) });
                // A run whose field type is none is not written, text and all.
                TextRun skipped = new TextRun { FieldCode = new FieldCode(FieldCodeType.none) };
                skipped.RunContents.Add(new RunText("hidden"));
                p.AddTextRun(skipped);
                doc.AddContent(p);
            }))
            {
                XElement p = Body(package).Element(W + "p");
                Assert.Equal(" NUMPAGES ", (string)p.Element(W + "fldSimple").Attribute(W + "instr"));
                Assert.DoesNotContain(p.Descendants(W + "t"), t => t.Value == "hidden");
            }
        }

        [Fact]
        public void FormFields_FormDataWithItsNameSitsInTheBeginFieldCharacter()
        {
            using (Package package = Build(doc =>
            {
                Paragraph p = new Paragraph();
                p.AddTextRun(new TextRun { FormObj = new CheckBoxBegin(true) { Name = "Agree", Size = 20 } });
                p.AddTextRun(new TextRun { FormObj = new FormObjectEnd() });
                p.AddTextRun(new TextRun { FormObj = new InputLineBegin { Name = "Text" } });
                p.AddTextRun(new TextRun { FormObj = new FormObjectEnd() });
                doc.AddContent(p);
            }))
            {
                XElement[] field = Body(package).Element(W + "p").Elements(W + "r").SelectMany(r => r.Elements()).ToArray();
                // Four runs give seven elements; index 0 and index 3 are the begin field
                // characters of the check box and the input line, each holding its form data.
                Assert.Equal(new[] { "fldChar", "instrText", "fldChar", "fldChar", "instrText", "fldChar", "fldChar" }, field.Select(e => e.Name.LocalName));
                Assert.Equal("Text", Val(field[3].Element(W + "ffData").Element(W + "name")));
                XElement ffData = field[0].Element(W + "ffData");
                // Inside ffData the name precedes checkBox, and the Size set on the check box adds
                // no other direct child.
                Assert.Equal(new[] { "name", "checkBox" }, ffData.Elements().Select(e => e.Name.LocalName));
                Assert.Equal("Agree", Val(ffData.Element(W + "name")));
                Assert.Equal("true", Val(ffData.Element(W + "checkBox").Element(W + "checked")));
            }
        }

        [Fact]
        public void TextBox_InsetKeepsEachSideInItsPlaceWithADecimalPoint_TransparentFillIsClear()
        {
            XNamespace v = "urn:schemas-microsoft-com:vml";
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma; switching to it proves the inset uses a point
            // whatever the culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (Package package = Build(doc =>
                {
                    // Left and right 150 twips, top and bottom at their default of 72.
                    TextBox box = new TextBox { AssociatedShape = new Shape { Fill = Fill.GetTransparentFill() }, InternalMargins = new Margins(72, 72, 150, 150) };
                    box.TextBoxContent.Contents.Add(new Paragraph("boxed"));
                    TextRun run = new TextRun();
                    run.RunContents.Add(box);
                    Paragraph p = new Paragraph();
                    p.AddTextRun(run);
                    doc.AddContent(p);
                }))
                {
                    XElement shape = Body(package).Descendants(v + "shape").Single();
                    // Inset lists left, top, right, bottom: 150 twips divided by 20 gives 7.5pt
                    // for left and right, the default top stays empty and the default bottom is
                    // left off.
                    Assert.Equal("7.5pt, , 7.5pt", (string)shape.Element(v + "textbox").Attribute("inset"));
                    // A transparent fill comes out as opacity 0.
                    Assert.Equal("0", (string)shape.Element(v + "fill").Attribute("opacity"));
                }
            }
            finally
            {
                // The old culture is restored so later tests on this thread are not affected.
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        [Fact]
        public void Table_WithoutPropertiesOrGridStillWritesTheRequiredChildren()
        {
            using (Package package = Build(doc =>
            {
                Table table = new Table();
                Row row = new Row();
                row.AddCell(new Cell());
                table.AddRow(row);
                doc.AddContent(table);
            }))
            {
                XElement tbl = Body(package).Element(W + "tbl");
                // A table given only a row still gets tblPr and tblGrid ahead of it.
                Assert.Equal(new[] { "tblPr", "tblGrid", "tr" }, tbl.Elements().Select(e => e.Name.LocalName));
                XElement margins = tbl.Element(W + "tblPr").Element(W + "tblCellMar");
                // The default cell margins hold two values, each 0.
                Assert.Equal(new[] { "0", "0" }, margins.Elements().Select(m => (string)m.Attribute(W + "w")));
            }
        }

        [Fact]
        public void ParagraphStyle_WithoutParagraphPropertiesIsWrittenAndCircleTextIsCentred()
        {
            using (Package package = Build(doc =>
            {
                // The same paragraph is built once with no properties and once with empty ones,
                // covering both branches.
                foreach (ParagraphProperties properties in new[] { null, new ParagraphProperties() })
                {
                    Paragraph p = new Paragraph("circled");
                    // A circle text run centres its paragraph, which is where the jc below comes
                    // from.
                    p.AddTextRun(new TextRun { FormObj = new CircleTextBegin() });
                    p.Properties = properties;
                    p.Style = new BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.ParagraphStyle { StyleId = "Plain" };
                    doc.AddContent(p);
                }
            }))
            {
                // Both paragraphs need pStyle and jc, so a pPr is written even when Properties was
                // null.
                Assert.All(Body(package).Elements(W + "p").Take(2), p =>
                {
                    Assert.Equal("Plain", Val(p.Element(W + "pPr").Element(W + "pStyle")));
                    Assert.Equal("center", Val(p.Element(W + "pPr").Element(W + "jc")));
                });
                // The style given on the paragraphs is added to the styles part.
                Assert.Contains(Xml(TargetOfType(package, "styles")).Root.Elements(W + "style"),
                    s => (string)s.Attribute(W + "styleId") == "Plain");
            }
        }

        [Fact]
        public void TwoPictures_EachImagePartHoldsItsOwnBytes_CallersFileKept_NoStrayTempFolderInWorkingFolder()
        {
            // The second array is written to a file so one image comes from memory and one from a
            // path.
            byte[] first = { 1, 2, 3 }, second = { 4, 5, 6, 7 };
            string[] ids = new string[2];
            string callersFile = Path.Combine(Path.GetTempPath(), "docx-test-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(callersFile, second);
            using (Package package = Build(doc =>
            {
                // The images are never placed in content; creating them is enough for their parts
                // to be written and related.
                ids[0] = new WordProcessingMLImage(first, "png").RelationId;
                ids[1] = new WordProcessingMLImage(callersFile).RelationId;
            }))
            {
                // Each relation id must lead to a part holding exactly its own bytes, so the two
                // images don't overwrite each other.
                foreach (var (id, bytes) in new[] { (ids[0], first), (ids[1], second) })
                    using (Stream stream = Target(package, MainPart(package), id).GetStream(FileMode.Open, FileAccess.Read))
                    using (MemoryStream copy = new MemoryStream())
                    {
                        stream.CopyTo(copy);
                        Assert.Equal(bytes, copy.ToArray());
                    }
            }
            // No entry in the working folder may have a backslash in its name.
            Assert.DoesNotContain(Directory.GetFileSystemEntries(Directory.GetCurrentDirectory()), e => Path.GetFileName(e).Contains('\\'));
            // The caller's file must survive the write; the test deletes it itself.
            Assert.True(File.Exists(callersFile));
            File.Delete(callersFile);
        }

        [Fact]
        public void Picture_FileThatCannotBeReadFailsTheWrite()
        {
            string missing = Path.Combine(Path.GetTempPath(), "docx-test-" + Guid.NewGuid().ToString("N") + ".png");
            // Reading the missing file throws FileNotFoundException, which comes out of Build
            // uncaught.
            Assert.Throws<FileNotFoundException>(() => Build(doc => new WordProcessingMLImage(missing)));
            // After the throw a package may still be current; finalizing it here clears static
            // state for the next test in the collection.
            BrineRia.IxriLio.OXML.Converters.WordProcessingML.WordProcessingMLPackage.Current?.FinalizePackage();
        }
    }
}
