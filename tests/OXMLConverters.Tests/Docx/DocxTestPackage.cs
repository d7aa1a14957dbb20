using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.PackageParts;

namespace OXMLConverters.Tests.Docx
{
    /// <summary>
    /// Builds a package the way a caller does (CreatePackage, the document, its content, then
    /// WritePackage and FinalizePackage) and reads the saved file back. The writer keeps its state
    /// in statics, so every test class that uses it sits in the one "Docx" collection.
    /// </summary>
    internal static class DocxTestPackage
    {
        public static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        public static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        public static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";

        /// <summary>Writes a package filled by <paramref name="fill"/> and opens the saved bytes.</summary>
        public static Package Build(Action<WordProcessingMLDocument> fill)
        {
            string path = Path.Combine(Path.GetTempPath(), "docx-test-" + Guid.NewGuid().ToString("N") + ".docx");
            WordProcessingMLPackage package = WordProcessingMLPackage.CreatePackage(path);
            try
            {
                fill(WordProcessingMLDocument.GetInstance());
                package.WritePackage();
                package.FinalizePackage();
                return Package.Open(new MemoryStream(File.ReadAllBytes(path)), FileMode.Open, FileAccess.Read);
            }
            finally
            {
                File.Delete(path);
            }
        }

        public static PackagePart MainPart(Package package)
        {
            PackageRelationship relationship = package.GetRelationshipsByType(R.NamespaceName + "/officeDocument").Single();
            return package.GetPart(PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), relationship.TargetUri));
        }

        public static XDocument Xml(PackagePart part)
        {
            using (Stream stream = part.GetStream(FileMode.Open, FileAccess.Read))
                return XDocument.Load(stream, LoadOptions.PreserveWhitespace);
        }

        public static XDocument Xml(Package package, string uri)
        {
            return Xml(package.GetPart(new Uri(uri, UriKind.Relative)));
        }

        public static XElement Body(Package package)
        {
            return Xml(MainPart(package)).Root.Element(W + "body");
        }

        /// <summary>The part that a relationship id of the source part points to.</summary>
        public static PackagePart Target(Package package, PackagePart source, string relationshipId)
        {
            PackageRelationship relationship = source.GetRelationship(relationshipId);
            return package.GetPart(PackUriHelper.ResolvePartUri(source.Uri, relationship.TargetUri));
        }

        public static PackagePart TargetOfType(Package package, string type)
        {
            PackagePart main = MainPart(package);
            PackageRelationship relationship = main.GetRelationshipsByType(R.NamespaceName + "/" + type).Single();
            return Target(package, main, relationship.Id);
        }

        public static string Val(XElement element)
        {
            return (string)element.Attribute(W + "val");
        }
    }
}
