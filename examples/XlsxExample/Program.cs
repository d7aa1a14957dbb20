// Writes an .xlsx with two sheets: styled cells and a table on the first, a picture on the second.
// Usage: dotnet run --project examples/XlsxExample -- [out.xlsx]
using System;
using System.IO;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Table;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.DrawingParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkSheetParts;

class Program
{
    static void Main(string[] args)
    {
        // A relative argument or the default name resolves against the current directory, so the
        // printed path is absolute.
        string path = Path.GetFullPath(args.Length > 0 ? args[0] : "example.xlsx");
        SpreadSheetMLPackage package = SpreadSheetMLPackage.CreatePackage(path);

        // Sheet 1: a styled header row, three rows of text and numbers, and a table over them.
        SpreadSheetMLWorkSheet sales = new SpreadSheetMLWorkSheet();
        sales.Name = "Sales";
        sales.AddColumn(new Column(1, 2, 14));

        // FFFFFFFF gives white text, which stands out on the blue header fill.
        Font headerFont = new Font(new FontName("Calibri"), new FontSize(12), new Color("FFFFFFFF"), new FontFamily(2));
        headerFont.Bold = new Bold();
        Border thin = new Border();
        thin.BorderBottom.Style = BorderStyleValues.thin;
        thin.BorderBottom.Color = new Color(0, 0, 0);
        // Each format object is shared: header by both header cells, and money by all three amount
        // cells.
        DerivedCellFormat header = new DerivedCellFormat();
        header.Font = headerFont;
        header.Fill = new Fill(new Color(68, 114, 196));
        header.Border = thin;
        DerivedCellFormat money = new DerivedCellFormat();
        // With this format code, 1250.5 shows as 1,250.50 and 980 as 980.00.
        money.NumberFormat = new NumberFormat("#,##0.00");

        Row top = new Row(1);
        top.AddCell(TextCell("A1", "Product", header));
        top.AddCell(TextCell("B1", "Amount", header));
        sales.Data.AddRow(top);
        string[] products = { "Apples", "Pears", "Plums" };
        double[] amounts = { 1250.5, 980, 1432.25 };
        for (int i = 0; i < products.Length; i++)
        {
            // Row 1 holds the header, so item i goes in row i + 2: Apples in A2/B2, and Plums in
            // A4/B4.
            Row row = new Row(i + 2);
            row.AddCell(TextCell("A" + (i + 2), products[i], null));
            // Amounts are numeric cells so that the number format applies to them, while text goes
            // in as inline strings.
            Cell amount = new Cell("B" + (i + 2), CellType.n);
            amount.CellValue = new CellValue(amounts[i]);
            amount.Style = money;
            row.AddCell(amount);
            sales.Data.AddRow(row);
        }

        // A1:B4 covers the header plus three data rows, so the range has to grow with the arrays;
        // the column names match the header texts.
        SpreadSheetMLTable table = new SpreadSheetMLTable("A1:B4", "Product", "Amount");
        table.Style = new TableStyle();
        table.Style.Name = "TableStyleMedium2";
        table.Style.ShowRowStripes = true;
        sales.SheetParts.Add(table);

        // Sheet 2: a caption and a picture drawn in memory, anchored at B3.
        SpreadSheetMLWorkSheet chart = new SpreadSheetMLWorkSheet();
        chart.Name = "Picture";
        Row caption = new Row(1);
        caption.AddCell(TextCell("A1", "A picture drawn with System.Drawing", null));
        chart.Data.AddRow(caption);

        SpreadSheetMLDrawing drawing = SpreadSheetMLDrawing.getCurrentSheetDrawing();
        chart.DrawingPart = drawing;
        SpreadSheetMLImage image = new SpreadSheetMLImage(DrawPicture(), "png");
        drawing.DrawingParts.Add(image);
        // Column 1 and row 2, counted from 0, are cell B3; 160 x 100 is the bitmap's own size, so
        // it is shown at one pixel per pixel.
        drawing.AddAnchor(PictureAnchor(image, 1, 2, 160, 100));

        DocInfo info = new DocInfo();
        info.title = "Xlsx example";
        info.creator = "XlsxExample";
        // The document properties go on a shared instance and are set before WritePackage runs.
        SpreadSheetMLDocProps.GetInstance().pdocinfo = info;

        package.WritePackage();
        package.FinalizePackage();
        Console.WriteLine("Wrote " + path);
    }

    static Cell TextCell(string reference, string text, DerivedCellFormat style)
    {
        // Inline strings keep the text in the cell itself rather than in a shared string table.
        Cell cell = new Cell(reference, CellType.inlineStr);
        cell.RichTextInline = new RichTextInline(text);
        // A null style leaves the cell with the workbook's default format.
        if (style != null)
        {
            cell.Style = style;
        }
        return cell;
    }

    /// <summary>
    /// A picture of width x height pixels (96 dpi) whose top left corner is at the cell
    /// (column, row), both counted from 0.
    /// </summary>
    static TwoCellAnchor PictureAnchor(SpreadSheetMLImage image, int column, int row, int width, int height)
    {
        // 914400 EMU per inch divided by 96 pixels per inch gives 9525, so 160 px becomes 1524000
        // EMU.
        const long EmuPerPixel = 9525;
        PictureDrawing picture = new PictureDrawing();
        picture.NonVisualPicProperties = new NonVisualPicProperties();
        picture.NonVisualPicProperties.NonVisualDrawingProperties = new NonVisualDrawingProperties("Picture 1");
        picture.NonVisualPicProperties.NonVisualPicDrawingProperties = new NonVisualPicDrawingProperties();
        picture.BlipFill = new BlipFill(image.RelationId);
        picture.ShapeProperties = new ShapeProperties(new TwoDTransform(new Extents(width * EmuPerPixel, height * EmuPerPixel)));

        TwoCellAnchor anchor = new TwoCellAnchor();
        // With oneCell, the picture moves with its starting cell without being resized.
        anchor.EditAS = EditAs.oneCell;
        anchor.StartingAnchorPoint = new AnchorPointBase(column, row);
        // The ending point is left empty, and the size comes from the extents set on the picture.
        anchor.EndingAnchorPoint = new AnchorPointBase();
        anchor.PictureDrawing = picture;
        return anchor;
    }

    static byte[] DrawPicture()
    {
        using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(160, 100))
        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
        using (MemoryStream stream = new MemoryStream())
        {
            g.Clear(System.Drawing.Color.White);
            g.FillEllipse(System.Drawing.Brushes.SteelBlue, 10, 10, 80, 80);
            // The square spans x 90 to 150 and y 30 to 90, so it meets the circle's right edge at
            // x 90 and leaves 10 px to the right edge of the 160 px bitmap.
            g.FillRectangle(System.Drawing.Brushes.Orange, 90, 30, 60, 60);
            bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            return stream.ToArray();
        }
    }
}
