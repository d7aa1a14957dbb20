using System;
using System.IO.Packaging;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts
{
    /// <summary>
    /// Common interface for all OXML package parts that represent
    /// WordProcessingML elements.
    /// </summary>
    public interface IWordProcessingMLPart
    {
        /// <summary>
        /// Unique part identificator.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Relation identificator.
        /// </summary>
        string RelationId { get; }
        
        /// <summary>
        /// XML document with the element specification.
        /// </summary>
        XmlDocument Doc { get; }
        
        /// <summary>
        /// Unique part URI reference.
        /// </summary>
        Uri uri { get; }
        
        /// <summary>
        /// Part content type.
        /// </summary>
        string ContentType { get; }
        
        /// <summary>
        /// Relationship type of the part, referencing another
        /// of this type.
        /// </summary>
        string RelationType { get; }
        
        /// <summary>
        /// Physical package part.
        /// </summary>
        PackagePart PhysicalPart { get; }

        /// <summary>
        /// Creates the package part.
        /// </summary>
        void CreatePart();
    }
}
