/*
 * Test helper that writes an xlsx file to the temp folder through the library's package API, then
 * reopens it read-only with System.IO.Packaging. Tests can then load parts as XML and follow
 * relationships from one part to the next. The build action runs after CreatePackage and before
 * WritePackage. Text and Number make inline-string and numeric cells.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet;

namespace OXMLConverters.Tests.Xlsx
{
    /// <summary>Writes a package through the library and reads its parts back.</summary>
    internal static class XlsxTestPackage
    {
        public static readonly XNamespace S = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        public static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        public static readonly XNamespace Xdr = "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing";
        public static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";
        /// <summary>
        /// Ends in a slash so that a relationship type is RelBase plus a short name such as
        /// "worksheet".
        /// </summary>
        public const string RelBase = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";

        /// <summary>Creates a package, lets build fill it, writes and closes it; returns the file.</summary>
        public static string Write(Action build)
        {
            // The "N" format gives 32 hex digits with no hyphens, so files from separate runs
            // never share a name; the file is left for the caller.
            string path = Path.Combine(Path.GetTempPath(), "xlsx-test-" + Guid.NewGuid().ToString("N") + ".xlsx");
            SpreadSheetMLPackage package = SpreadSheetMLPackage.CreatePackage(path);
            try
            {
                // If build or WritePackage throws, FinalizePackage still runs and the exception
                // propagates, so no path is returned.
                build();
                package.WritePackage();
            }
            finally
            {
                package.FinalizePackage();
            }
            return path;
        }

        public static XDocument Xml(PackagePart part)
        {
            using (Stream s = part.GetStream(FileMode.Open, FileAccess.Read))
            {
                // Load reads the whole stream, so the document stays usable after the stream is
                // disposed.
                return XDocument.Load(s);
            }
        }

        public static XDocument Xml(Package package, string uri)
        {
            return Xml(package.GetPart(new Uri(uri, UriKind.Relative)));
        }

        /// <summary>The part that the relationship id of source points at.</summary>
        public static PackagePart Target(Package package, PackagePart source, string relationId)
        {
            PackageRelationship rel = source.GetRelationship(relationId);
            // Target URIs are relative to the source part: /xl/workbook.xml with
            // worksheets/sheet1.xml resolves to /xl/worksheets/sheet1.xml.
            return package.GetPart(PackUriHelper.ResolvePartUri(source.Uri, rel.TargetUri));
        }

        /// <summary>The one part a relationship of the type points at; a null source means the package root.</summary>
        public static PackagePart SingleTarget(Package package, PackagePart source, string relationType)
        {
            // Single throws on zero or several matching relationships.
            PackageRelationship rel = (source == null ? package.GetRelationshipsByType(relationType) : source.GetRelationshipsByType(relationType)).Single();
            // Root relationships resolve against "/".
            return package.GetPart(PackUriHelper.ResolvePartUri(source == null ? new Uri("/", UriKind.Relative) : source.Uri, rel.TargetUri));
        }

        public static Package Open(string path)
        {
            return Package.Open(path, FileMode.Open, FileAccess.Read);
        }

        public static Cell Text(string reference, string text)
        {
            Cell cell = new Cell(reference, CellType.inlineStr);
            cell.RichTextInline = new RichTextInline(text);
            return cell;
        }

        public static Cell Number(string reference, double value)
        {
            Cell cell = new Cell(reference, CellType.n);
            cell.CellValue = new CellValue(value);
            return cell;
        }
    }
}
