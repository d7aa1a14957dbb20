/*
 * Writes a two-slide .pptx: slide 1 holds a title and a picture drawn in memory, slide 2 holds a
 * line of text and a 2x2 table. Usage: PptxExample [output.pptx]
 * Positions and sizes are in twips (1440 to the inch); table widths and heights are in EMU.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BrineRia.IxriLio.OXML.Converters.PresentationML;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts;

class Program
{
    static void Main(string[] args)
    {
        // A relative argument or the default name resolves against the current directory, so the
        // path printed at the end is absolute.
        string path = Path.GetFullPath(args.Length > 0 ? args[0] : "example.pptx");

        PresentationMLPackage package = PresentationMLPackage.CreatePackage(path);
        // The returned instances are not kept, so these calls run only for their effect; they come
        // after the package exists and before any slide is made.
        PresentationMLPresentation.GetInstance();
        PresentationMLPresentationProp.GetInstance();
        new PresentationMLMasterSlide();
        new PresentationMLTheme();

        PresentationMLNormalSlide first = new PresentationMLNormalSlide();
        // 720 twips is half an inch, so the title sits half an inch in from the slide's top left
        // corner.
        first.Content.Shapes.Shapes.Add(TextShape("Hello from PresentationML", 720, 720));
        // An image part is linked from the slide created last before it.
        PresentationMLImage image = new PresentationMLImage(DrawPicture(), "png");
        Picture picture = new Picture();
        picture.NonVisualPicProperties = new NonVisualPicProperties();
        // The fill points at the image part through its relation id, so the image has to exist
        // before the picture is built.
        picture.PictureFill = new PictureFill(image.RelationId);
        picture.PictureFill.Stretch = new Stretch(new FillRectangle());
        picture.ShapeProperties = new ShapeProperties();
        // The picture sits 0.5 in from the left and 1.5 in (2160 twips) from the top, below the
        // title, as a 2 in square (2880 twips).
        picture.ShapeProperties.TwoDTransform = new TwoDTransform(new Offset(720, 2160), new Extents(2880, 2880));
        first.Content.Shapes.Shapes.Add(picture);

        // This slide is made only after the image, so the image stays with the first slide.
        PresentationMLNormalSlide second = new PresentationMLNormalSlide();
        second.Content.Shapes.Shapes.Add(TextShape("A table", 720, 720));
        Table table = new Table();
        // 2286000 EMU is 2.5 in at 914400 EMU to the inch, so the two columns span 5 in.
        table.Grid.AddCol(new GridCol("2286000"));
        table.Grid.AddCol(new GridCol("2286000"));
        string[,] cells = { { "Name", "Value" }, { "Slides", "2" } };
        // Both loop bounds are fixed at 2, so they have to change along with the size of cells.
        for (int r = 0; r < 2; r++)
        {
            // Each row is 370840 EMU high, so two rows make 741680 EMU, about 0.81 in.
            Row row = new Row(370840);
            for (int c = 0; c < 2; c++)
            {
                Cell cell = new Cell();
                cell.AddContent(new Paragraph(Run(cells[r, c])));
                row.AddCell(cell);
            }
            table.AddRow(row);
        }
        // The frame's 7200 x 1168 twips come to 5 in by about 0.81 in, the same size as the
        // table's two columns and two rows.
        second.Content.Shapes.Shapes.Add(new GraphicFrame(table,
            new PresentationTwoDTransform(new Offset(720, 2160), new Extents(7200, 1168))));

        package.WritePackage();
        package.FinalizePackage();
        Console.WriteLine("Wrote " + path);
    }

    static Shape TextShape(string text, long x, long y)
    {
        Shape shape = new Shape();
        // Every text box is 6 in wide and 0.75 in high (8640 x 1080 twips), wherever it is placed.
        shape.ShapeProperties.TwoDTransform = new TwoDTransform(new Offset(x, y), new Extents(8640, 1080));
        shape.Body.Paragraphs.Add(new Paragraph(Run(text)));
        return shape;
    }

    static TextRun Run(string text)
    {
        TextRun run = new TextRun();
        run.Properties.FontSize = 2400;
        run.TextString.Value = text;
        return run;
    }

    static byte[] DrawPicture()
    {
        using (Bitmap bitmap = new Bitmap(64, 64))
        using (Graphics g = Graphics.FromImage(bitmap))
        using (MemoryStream stream = new MemoryStream())
        {
            g.Clear(Color.SteelBlue);
            // The 48 px circle is inset 8 px on each side of the 64 px square (8 + 48 + 8 = 64).
            g.FillEllipse(Brushes.Gold, 8, 8, 48, 48);
            bitmap.Save(stream, ImageFormat.Png);
            // The bytes are copied out before the using blocks dispose the stream and the bitmap.
            return stream.ToArray();
        }
    }
}
