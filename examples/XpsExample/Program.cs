using System;
using System.IO;
using XPSDocumentService;

// Windows only: prints the page count of an .xps file and converts its first page to PNG.
// Usage: XpsExample <file.xps> [output.png]
internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: XpsExample <file.xps> [output.png]");
            return 2;
        }
        IXPSDocumentService service = new XPSDocument();
        Console.WriteLine("pages: " + service.GetTotalPages(args[0]));

        string image = service.ConvertTo(args[0], 1, ImageType.FILE_PNG);
        if (image == null)
        {
            Console.Error.WriteLine("page 1 could not be converted");
            return 1;
        }
        string output = args.Length > 1 ? args[1] : Path.ChangeExtension(args[0], ".page1.png");
        File.Copy(image, output, true);
        File.Delete(image);
        Console.WriteLine("page 1: " + output);
        return 0;
    }
}
