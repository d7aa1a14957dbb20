/*
 * Represents an external hyperlink target as a document part that exists only as a relationship.
 * The constructor turns rooted file paths into file URIs, escapes the string and builds an
 * absolute Uri with fallbacks. CreatePartRelationship then records an external relationship on the
 * parent part, or on the main document when no parent is set. Generate(XmlNode) writes the
 * w:hyperlink element that points at that relationship through r:id.
 */
using System.Xml;
using System.IO.Packaging;
using System;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.PackageParts;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts
{
    /// <summary>
    /// WordProcessingML hyperlink target
    /// </summary>
    public class WordProcessingMLHyperlink : WordProcessingMLDocumentPart
    {
        private string _targetURL;

        /// <summary>
        /// Hyperlink target
        /// </summary>
        public string TargetURL
        {
            get { return _targetURL; }
            set 
            {
                _targetURL = value;
                // Unlike the constructor, the setter does no path conversion or escaping, and the
                // Uri constructor throws UriFormatException for a string that is not an absolute
                // URI.
                this.protectedUri = new System.Uri(value, UriKind.Absolute);
                this.protectedContentType = value; }
        }

        private WordProcessingMLDocumentPart _parentPart;

        public WordProcessingMLDocumentPart ParentPart
        {
            get { return _parentPart; }
            set { _parentPart = value; }
        }

        /// <summary>
        /// Constructor with target URL
        /// </summary>
        /// <param name="url"></param>
        public WordProcessingMLHyperlink(string url)
        {
            if (System.IO.Path.IsPathRooted(url))
            {
                url = "file:///" + url;
                url = url.Replace(@"\", @"/");
            }
            _targetURL = url;
            _targetURL = Uri.EscapeUriString(_targetURL);
            try
            {
                this.protectedUri = new System.Uri(_targetURL, UriKind.Absolute);
            }
            catch (UriFormatException)
            {
                // If the escaped form is rejected, the unescaped url is tried, and about:blank is
                // the last resort, so a malformed address does not make construction throw
                // UriFormatException.
                try
                {
                    this.protectedUri = new System.Uri(url, UriKind.Absolute);
                }
                catch (UriFormatException)
                {
                    this.protectedUri = new System.Uri("about:blank");
                }
            }
            this.protectedContentType = url;
            this.protectedRelationType = Namespaces.HyperlinkRelationNamespace;
        }

        protected override void AddPartToPackage()
        {
            // No need to do this, hyperlinks have only relation entries
            // on the package.
        }

        /// <summary>
        /// Create part relationship
        /// </summary>
        protected override void CreatePartRelationship()
        {
            // The relationship is external, so the target is not resolved inside the package.
            if (_parentPart != null)
            {
                _parentPart.PhysicalPart.CreateRelationship(this.uri, TargetMode.External, this.protectedRelationType, this.protectedRelationId);
            }
            else
            {
                WordProcessingMLDocument.GetInstance().PhysicalPart.CreateRelationship(this.uri, TargetMode.External, this.protectedRelationType, this.protectedRelationId);
            }

        }

        public override void Generate()
        {
            //Do Nothing
        }

        /// <summary>
        /// Writes whatever protectedRelationId holds at call time, so r:id matches the relationship
        /// only when that id is already assigned.
        /// </summary>
        public XmlNode Generate(XmlNode parent)
        {
            XmlNode xnHyperlink = XmlUtility.AddChildToNode(parent, "w:hyperlink");
            XmlUtility.AddAttributeToNode(xnHyperlink, "r:id", this.protectedRelationId);
            return xnHyperlink;
        }
        public override void DisposePartElements()
        {
        }

    }
}
