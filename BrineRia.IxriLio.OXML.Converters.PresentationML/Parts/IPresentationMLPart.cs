/*
 * Describes a package part: its identifiers, XML content, location, content type and relationship
 * type, plus a call that creates the part.
 */
using System;
using System.IO.Packaging;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts
{
    /// <summary>
    /// A related part uses RelationId, RelationType and uri to build its relationship, as
    /// PresentationMLNormalSlide does with its layout. LayoutId writes Id and RelationId as
    /// attributes.
    /// </summary>
    public interface IPresentationMLPart
    {
        /// <summary>
        /// Identifier of the part.
        /// </summary>
        string Id
        {
            get;
        }

        /// <summary>
        /// The Relation identifier to establish the relationship between the parts. 
        /// </summary>
        string RelationId
        {
            get;
        }

        /// <summary>
        /// XML document that represents the part content.
        /// </summary>
        XmlDocument Doc
        {
            get;
        }

        /// <summary>
        /// URI where the part must be physically created in the package.
        /// </summary>
        Uri uri
        {
            get;
        }

        /// <summary>
        /// Content type of the part.
        /// </summary>
        string ContentType
        {
            get;
        }

        /// <summary>
        /// Type of the relation between the parts
        /// </summary>
        string RelationType
        {
            get;
        }

        /// <summary>
        /// Physical part where the content will be written.
        /// </summary>
        PackagePart PhysicalPart
        {
            get;
        }

        /// <summary>
        /// Creates the current part
        /// </summary>
        void CreatePart();
    }
}
