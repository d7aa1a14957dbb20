using System;
using System.IO.Packaging;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts
{
    /// <summary>
    /// Base of the package parts. CreatePart builds the part's XML (Generate), creates the physical
    /// part unless it already exists, writes the XML into it and then adds the relationship that
    /// points at it.
    /// </summary>
    public abstract class SpreadSheetMLPart
    {
        protected string _Id;
        protected string _RelationId;
        protected XmlDocument _Doc;
        protected Uri _uri;
        protected string _ContentType;
        protected string _RelationType;
        protected PackagePart physicalPart;

        public string Id
        {
            get { return _Id; }
        }

        public string RelationId
        {
            get { return _RelationId; }
        }

        public PackagePart PhysicalPart
        {
            get { return physicalPart; }
        }

        public virtual void CreatePart()
        {
            Generate();
            if (physicalPart == null)
            {
                physicalPart = SpreadSheetMLPackage.Current.PhysicalPackage.CreatePart(_uri, _ContentType, CompressionOption.Normal);
            }
            AddPartToPackage();
            CreatePartRelationship();
        }

        /// <summary>
        /// Builds _Doc.
        /// </summary>
        protected virtual void Generate()
        {
        }

        protected virtual void CreatePartRelationship()
        {
        }

        /// <summary>
        /// Adds the relationship from the source part to this part, with a target relative to it.
        /// </summary>
        protected void CreateRelationshipFrom(PackagePart source)
        {
            source.CreateRelationship(PackUriHelper.GetRelativeUri(source.Uri, _uri), TargetMode.Internal, _RelationType, _RelationId);
        }

        protected virtual void AddPartToPackage()
        {
            using (System.IO.Stream stream = physicalPart.GetStream())
            {
                _Doc.Save(stream);
            }
            _Doc = null;
        }
    }
}
