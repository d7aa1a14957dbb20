using System;
using System.IO.Packaging;
using System.Text;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts
{
    /// <summary>
    /// Base of the package parts. Generate fills protectedDoc; CreatePart then writes it into a new
    /// physical part (AddPartToPackage) and adds the part's relationship (CreatePartRelationship).
    /// </summary>
    public abstract class WordProcessingMLPart : IWordProcessingMLPart
    {
        protected string protectedId = Guid.NewGuid().ToString();
        protected string protectedRelationId;
        protected XmlDocument protectedDoc;
        protected Uri protectedUri;
        protected string protectedContentType;
        protected string protectedRelationType;
        protected PackagePart protectedPhysicalPart;

        public string Id
        {
            get { return protectedId; }
        }

        public string RelationId
        {
            get { return protectedRelationId; }
        }

        public XmlDocument Doc
        {
            get { return protectedDoc; }
        }

        public Uri uri
        {
            get { return protectedUri; }
        }

        public string ContentType
        {
            get { return protectedContentType; }
        }

        public string RelationType
        {
            get { return protectedRelationType; }
        }

        public PackagePart PhysicalPart
        {
            get { return protectedPhysicalPart; }
        }

        /// <summary>
        /// Builds the part's XML into protectedDoc.
        /// </summary>
        public abstract void Generate();

        /// <summary>
        /// Drops the element trees once the XML is generated.
        /// </summary>
        public abstract void DisposePartElements();

        /// <summary>
        /// Creates the physical part and its relationship.
        /// </summary>
        public virtual void CreatePart()
        {
            AddPartToPackage();
            CreatePartRelationship();
        }

        /// <summary>
        /// Creates the physical part and writes protectedDoc into it as UTF-8, then releases the
        /// document.
        /// </summary>
        protected virtual void AddPartToPackage()
        {
            protectedPhysicalPart = WordProcessingMLPackage.Current.PhysicalPackage.CreatePart(protectedUri, protectedContentType, CompressionOption.Normal);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(protectedPhysicalPart.GetStream(), settings))
            {
                protectedDoc.WriteTo(writer);
            }
            protectedDoc = null;
        }

        protected abstract void CreatePartRelationship();
    }
}
