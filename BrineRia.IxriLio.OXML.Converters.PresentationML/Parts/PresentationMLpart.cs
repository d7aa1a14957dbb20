/*
 * Base of the package parts. Each part holds its own ids, an XmlDocument, a URI, a content type, a
 * relationship type and the physical PackagePart. The subclass's Generate fills _Doc. CreatePart
 * then creates the physical part if none exists at the URI (else takes the one there), serializes
 * _Doc into it as UTF-8, releases _Doc, and finally asks the subclass to add its relationship.
 * Generate must therefore run before CreatePart, and Doc reads null afterwards.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Xml;
using System.Runtime.InteropServices;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts
{
    abstract public class PresentationMLPart : IPresentationMLPart
    {
        /// <summary>
        /// A fresh GUID string for every instance, independent of the relationship id.
        /// </summary>
        protected string _Id = Guid.NewGuid().ToString();
        /// <summary>
        /// Assigned by subclass constructors; it becomes the id of the relationship created in
        /// CreatePartRelationship.
        /// </summary>
        protected string _RelationId;
        protected XmlDocument _Doc;
        protected Uri _uri;
        protected string _ContentType;
        protected string _RelationType;
        protected PackagePart physicalPart;

        #region IPresentationMLPart Members

        public string Id
        {
            get { return this._Id; }
        }

        public string RelationId
        {
            get { return this._RelationId; }
        }

        public System.Xml.XmlDocument Doc
        {
            get { return this._Doc; }
        }

        public Uri uri
        {
            get { return this._uri; }
        }

        public string ContentType
        {
            get { return this._ContentType; }
        }

        virtual public void CreatePart()
        {
            // create the compound pieces of the part
            if (!PresentationMLPackage.Current.PhysicalPackage.PartExists(this._uri))
            {
                // Creates the part with SuperFast compression, but only when no part exists yet at
                // this URI.
                this.physicalPart = PresentationMLPackage.Current.PhysicalPackage.CreatePart(this._uri, this._ContentType, CompressionOption.SuperFast);
            }
            else
            {
                // A part already at this URI is written through instead.
                this.physicalPart = PresentationMLPackage.Current.PhysicalPackage.GetPart(this._uri);
            }
            // marshal the in-memory package to the physical package
            this.AddPartToPackage();
            // add a package relationship to the document parts that need package-level relationships
            this.CreatePartRelationship();
        }

        public abstract void Generate();

        protected abstract void CreatePartRelationship();

        public abstract void DisposePartElements();

        virtual protected void AddPartToPackage()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            // With CloseOutput set, closing the writer also closes the part stream, which
            // completes the write into the package.
            settings.CloseOutput = true;
            settings.Encoding = System.Text.Encoding.UTF8;
            // The content is written into the stream the part returns from GetStream.
            XmlWriter xmlSliceWriter = XmlWriter.Create(this.physicalPart.GetStream(), settings);
            this._Doc.WriteTo(xmlSliceWriter);
            xmlSliceWriter.Close();
            // Releases the DOM once it has been serialized, so the part's XML cannot be read or
            // written again through Doc.
            this._Doc = null;
        }

        public string RelationType
        {
            get { return this._RelationType; }
        }

        public System.IO.Packaging.PackagePart PhysicalPart
        {
            get { return this.physicalPart; }
        }

        #endregion

    }
}
