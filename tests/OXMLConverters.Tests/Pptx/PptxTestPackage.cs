/*
 * Helpers shared by the .pptx tests. They start a package in the order the writer needs, build
 * simple text content and save it. They read parts back by following relationships from the
 * package root to presentation.xml and on to its slides. Start and Save bracket each test, with
 * content created in between, because the writer keeps its state in statics that FinalizePackage
 * resets.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using BrineRia.IxriLio.OXML.Converters.PresentationML;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts;

namespace OXMLConverters.Tests.Pptx
{
    /// <summary>
    /// Builds packages the way a caller does (package, presentation, master, theme, then slides)
    /// and reads the saved file back. The writer keeps its state in statics, so every test class
    /// that uses it sits in the one "Pptx" collection and runs serially.
    /// </summary>
    internal static class PptxTestPackage
    {
        public static readonly XNamespace P = "http://schemas.openxmlformats.org/presentationml/2006/main";
        public static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";
        public static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        public static PresentationMLPackage Start(string path, bool withTheme = true)
        {
            PresentationMLPackage package = PresentationMLPackage.CreatePackage(path);
            // The results are discarded: these calls matter only for what the constructors and
            // GetInstance do to the writer's state. The theme is skipped when a test creates it
            // later itself.
            PresentationMLPresentation.GetInstance();
            new PresentationMLMasterSlide();
            if (withTheme)
                new PresentationMLTheme();
            return package;
        }

        public static string NewPath()
        {
            return Path.Combine(Path.GetTempPath(), "pptx-test-" + Guid.NewGuid().ToString("N") + ".pptx");
        }

        /// <summary>
        /// WritePackage must run before FinalizePackage. A test that sees WritePackage throw still
        /// calls FinalizePackage on its own.
        /// </summary>
        public static void Save(PresentationMLPackage package)
        {
            package.WritePackage();
            package.FinalizePackage();
        }

        public static Shape TextShape(string text)
        {
            Shape shape = new Shape();
            // Offset and size are in the writer's input units. A test reads this offset back as
            // 457200, which is 720 × 635.
            shape.ShapeProperties.TwoDTransform = new TwoDTransform(new Offset(720, 720), new Extents(1440, 720));
            shape.Body.Paragraphs.Add(new Paragraph(Run(text)));
            return shape;
        }

        public static TextRun Run(string text)
        {
            TextRun run = new TextRun();
            run.TextString.Value = text;
            return run;
        }

        public static XDocument Xml(PackagePart part)
        {
            // PreserveWhitespace keeps whitespace-only text such as a single-space run. With
            // default options XDocument.Load drops it, and Value would read as empty.
            using (Stream stream = part.GetStream(FileMode.Open, FileAccess.Read))
                return XDocument.Load(stream, LoadOptions.PreserveWhitespace);
        }

        public static XDocument Xml(Package package, string uri)
        {
            return Xml(package.GetPart(new Uri(uri, UriKind.Relative)));
        }

        /// <summary>The part that a relationship id of the source part points to.</summary>
        public static PackagePart Target(Package package, PackagePart source, string relationshipId)
        {
            // Relationship targets are relative to their source part, so they are resolved against
            // source.Uri.
            PackageRelationship relationship = source.GetRelationship(relationshipId);
            return package.GetPart(PackUriHelper.ResolvePartUri(source.Uri, relationship.TargetUri));
        }

        public static PackagePart SingleTarget(Package package, PackagePart source, string relationshipType)
        {
            // Single throws unless exactly one relationship of that type exists, which makes each
            // call an assertion as well.
            PackageRelationship relationship = source.GetRelationshipsByType(relationshipType).Single();
            return Target(package, source, relationship.Id);
        }

        public static PackagePart Presentation(Package package)
        {
            PackageRelationship main = package.GetRelationshipsByType(
                "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument").Single();
            // Package-level targets are relative to the package root, hence the "/" base.
            return package.GetPart(PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), main.TargetUri));
        }

        /// <summary>The slide parts in the order presentation.xml lists them.</summary>
        public static PackagePart[] Slides(Package package)
        {
            PackagePart presentation = Presentation(package);
            // Slides are found through the presentation's sldIdLst and not by part name, so the
            // order returned is the order the presentation lists.
            return Xml(presentation).Root.Element(P + "sldIdLst").Elements(P + "sldId")
                .Select(id => Target(package, presentation, (string)id.Attribute(R + "id"))).ToArray();
        }
    }
}
