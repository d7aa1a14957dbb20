// Writes a .docx with styled text, a style, a numbered and a bulleted list, a table with borders,
// shading and merged cells, a header and footer, a picture, a hyperlink and document settings.
// Usage: dotnet run --project examples/DocxExample -- [out.docx]
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;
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
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.PackageParts;
using Color = BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items.Color;
using Size = BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items.Size;
using Font = BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Font;

class Program
{
    static void Main(string[] args)
    {
        // GetFullPath resolves a relative argument against the current directory, so the path
        // printed at the end is absolute. With no argument, the file is example.docx in that
        // directory.
        string path = Path.GetFullPath(args.Length > 0 ? args[0] : "example.docx");
        // No line below hands document, numbering or settings to package; those objects are
        // reached only through their GetInstance calls.
        WordProcessingMLPackage package = WordProcessingMLPackage.CreatePackage(path);
        WordProcessingMLDocument document = WordProcessingMLDocument.GetInstance();

        // A paragraph style, and a centred paragraph in it with a bold red run in Arial.
        ParagraphStyle title = new ParagraphStyle();
        // The style supplies only a size through its run properties. The run below adds bold, a
        // colour and a font on top of it.
        title.StyleId = "Title";
        title.RunProperty = new RunProperties();
        title.RunProperty.Sizeprop = new Size(36);
        Paragraph heading = new Paragraph();
        heading.Properties = new ParagraphProperties();
        heading.Properties.Justifyprop = new Justify(JustifyType.center);
        heading.Style = title;
        TextRun run = new TextRun();
        run.Properties = new RunProperties();
        run.Properties.Boldprop = new Bold(true);
        run.Properties.ForeColor = new Color(0x0000FF);
        run.Properties.Fonts = new RunFonts();
        run.Properties.Fonts.TextRunFont = new Font();
        run.Properties.Fonts.AsciiFont = "Arial";
        run.RunContents.Add(new RunText("Quarterly report"));
        heading.AddTextRun(run);
        document.AddContent(heading);

        // A numbered list and a bulleted list.
        AddList(document, new Level(0, BulletsTypes.Decimal), "First step", "Second step");
        // Unlike the decimal level, this level is given its own LevelText, the bullet character
        // U+2022.
        Level bullet = new Level(0, BulletsTypes.bullet);
        bullet.LevelTextprop = new LevelText("\u2022");
        // This second call creates its own NumberingItem, separate from the one behind the decimal
        // list.
        AddList(document, bullet, "Apples", "Pears");

        // A 2x3 table with borders, a shaded header cell spanning both columns, and a vertical merge.
        Table table = new Table();
        // Top, Left, Bottom and Right draw the outer frame. Horizontal and Vertical draw the inner
        // lines between rows and between columns.
        table.Properties.Borders = new TableBorders();
        table.Properties.Borders.Top = Line(new CellTopBorder());
        table.Properties.Borders.Left = Line(new CellLeftBorder());
        table.Properties.Borders.Bottom = Line(new CellBottomBorder());
        table.Properties.Borders.Right = Line(new CellRightBorder());
        table.Properties.Borders.Horizontal = Line(new HorizontalBorder());
        table.Properties.Borders.Vertical = Line(new VerticalBorder());
        // The grid has two equal columns. The header's GridSpan(2) covers both, and each data row
        // supplies two cells.
        table.Grid.AddCol(new GridCol { Width = "3000" });
        table.Grid.AddCol(new GridCol { Width = "3000" });
        Cell header = TextCell("Region / Sales");
        header.Properties = new CellProperties();
        header.Properties.Span = new GridSpan(2);
        header.Properties.Shading = new CellShading();
        header.Properties.Shading.Pattern = ShadingPatternType.clear;
        header.Properties.Shading.Fill = new ColorAttrib(0xCCCCCC);
        AddRow(table, header);
        Cell north = TextCell("North");
        north.Properties = new CellProperties();
        // Restart opens a vertical merge in the first column. The Continue cell in the next row
        // extends it, so North spans both data rows.
        north.Properties.VMerge = new VerticalMerge(MergedCellType.Restart);
        AddRow(table, north, TextCell("120"));
        Cell merged = new Cell();
        merged.Properties = new CellProperties();
        merged.Properties.VMerge = new VerticalMerge(MergedCellType.Continue);
        AddRow(table, merged, TextCell("80"));
        document.AddContent(table);

        // A header, and a footer with the page number.
        WordProcessingMLHeader pageHeader = new WordProcessingMLHeader();
        pageHeader.AddContent(new Paragraph("Company confidential"));
        // The section refers to the header only through pageHeader.RelationId; the footer below is
        // linked the same way.
        document.CurrentSection.HeaderReferences.Add(new HeaderReference(HeaderFooterReferenceType.Default, pageHeader.RelationId));
        WordProcessingMLFooter pageFooter = new WordProcessingMLFooter();
        Paragraph pageNumber = new Paragraph();
        TextRun field = new TextRun();
        // The run carries a field code and no text; the page number itself is computed by whatever
        // program displays the document.
        field.FieldCode = new FieldCode(FieldCodeType.pagenumber);
        pageNumber.AddTextRun(field);
        pageFooter.AddContent(pageNumber);
        document.CurrentSection.FooterReferences.Add(new FooterReference(HeaderFooterReferenceType.Default, pageFooter.RelationId));

        // A picture drawn in memory, 1 x 0.5 inch.
        WordProcessingMLImage image = new WordProcessingMLImage(DrawPicture(), "png");
        Paragraph pictureParagraph = new Paragraph();
        TextRun pictureRun = new TextRun();
        // The size 1440 by 720 keeps the 2:1 shape of the 96 x 48 bitmap from DrawPicture.
        // image.RelationId ties the drawing's Blip to that image.
        pictureRun.RunContents.Add(Picture(image.RelationId, 1440, 720));
        pictureParagraph.AddTextRun(pictureRun);
        document.AddContent(pictureParagraph);

        // A hyperlink.
        Paragraph linkParagraph = new Paragraph();
        TextRun linkRun = new TextRun();
        // The hyperlink is set on the run, so only this run's text forms the link.
        linkRun.Hyperlink = new WordProcessingMLHyperlink("https://example.com/report");
        linkRun.RunContents.Add(new RunText("Full report online"));
        linkParagraph.AddTextRun(linkRun);
        document.AddContent(linkParagraph);

        // Document settings: half-inch default tab stops and mirrored margins.
        DocumentSettings settings = new DocumentSettings();
        settings.DefaultTab = new DefaultTabStop(720);
        settings.IsMirror = new MirrorMargins();
        settings.IsMirror.Value = true;
        // Settings go to the shared settings instance, just as AddList registers numbering items
        // with the shared numbering instance, rather than to document.
        WordProcessingMLSettings.GetInstance().DocumentSettings = settings;

        package.WritePackage();
        package.FinalizePackage();
        // This line is reached only if WritePackage and FinalizePackage both return without
        // throwing.
        System.Console.WriteLine("Wrote " + path);
    }

    static void AddList(WordProcessingMLDocument document, Level level, params string[] items)
    {
        // Each call makes one NumberingItem holding the single level passed in. The item is
        // registered with the shared numbering instance before any paragraph refers to its
        // NumberingId. With no items, the NumberingItem is still registered, but no paragraph uses
        // it.
        NumberingItem list = new NumberingItem();
        list.Levels.Add(level);
        WordProcessingMLNumbering.GetInstance().NumberingItems.Add(list);
        foreach (string item in items)
        {
            Paragraph p = new Paragraph(item);
            p.Properties = new ParagraphProperties();
            p.Properties.Numberingprop = new NumberingProperties();
            p.Properties.Numberingprop.NumberingId = list.NumberingId;
            document.AddContent(p);
        }
    }

    static T Line<T>(T border) where T : Border
    {
        // Applies the same single-line style to any border and returns the object it was given,
        // typed as T. Each call can therefore be assigned to the property for its own kind of
        // border.
        border.BorderStyle = LineStyle.Single;
        border.Size = 20;
        border.Space = 0;
        return border;
    }

    static Cell TextCell(string text)
    {
        Cell cell = new Cell();
        // Every text cell holds exactly one paragraph containing the given text.
        cell.AddContent(new Paragraph(text));
        return cell;
    }

    static void AddRow(Table table, params Cell[] cells)
    {
        // Cells enter the row in argument order, so the first argument becomes the leftmost cell.
        Row row = new Row();
        foreach (Cell cell in cells)
        {
            row.AddCell(cell);
        }
        table.AddRow(row);
    }

    static byte[] DrawPicture()
    {
        // The using blocks dispose the stream, graphics and bitmap. ToArray copies the bytes out
        // before the stream is disposed.
        using (Bitmap bitmap = new Bitmap(96, 48))
        using (Graphics g = Graphics.FromImage(bitmap))
        using (MemoryStream stream = new MemoryStream())
        {
            g.Clear(System.Drawing.Color.SteelBlue);
            // A 32-pixel circle at (8, 8) leaves 8 pixels above and below it within the 48-pixel
            // height.
            g.FillEllipse(Brushes.Gold, 8, 8, 32, 32);
            // The bytes are PNG-encoded, matching the "png" that Main passes to
            // WordProcessingMLImage.
            bitmap.Save(stream, ImageFormat.Png);
            return stream.ToArray();
        }
    }

    static Drawing Picture(string relationId, long widthTwips, long heightTwips)
    {
        // Builds the picture from the inside out. First come its name and non-visual properties,
        // then the fill that points at the image through relationId, then the shape's size. The
        // inline wrapper and the Drawing are placed around it last.
        PictureDrawing pic = new PictureDrawing();
        pic.NonVisualPicProperties = new NonVisualPicProperties();
        pic.NonVisualPicProperties.DrawingProperties = new NonVisualDrawingProperties();
        pic.NonVisualPicProperties.DrawingProperties.Name = "picture.png";
        pic.NonVisualPicProperties.PicDrawingProperties = new NonVisualPicDrawingProperties();
        pic.PictureFill = new PictureFill();
        pic.PictureFill.Blip = new Blip(relationId);
        pic.PictureFill.Stretch = new Stretch();
        pic.ShapeProperties = new ShapeProperties();
        // The offset keeps its default and the extent takes the caller's size. The inline extent
        // below gets the same two numbers, so both describe one box.
        pic.ShapeProperties.TwoDTransform = new TwoDTransform(new Offset(), new Extent(widthTwips, heightTwips));
        pic.ShapeProperties.PresetGeometry = new PresetGeometry();

        InlineDrawing inline = new InlineDrawing();
        inline.Extent = new Extent(widthTwips, heightTwips);
        inline.DrawingObjectProperties = new DrawingObjectProperties();
        inline.DrawingObjectProperties.Name = "Picture";
        inline.Graphic = new Graphic();
        inline.Graphic.GraphicData = new GraphicData();
        inline.Graphic.GraphicData.PictureDrawing = pic;
        Drawing drawing = new Drawing();
        drawing.InlineDrawing = inline;
        return drawing;
    }
}
