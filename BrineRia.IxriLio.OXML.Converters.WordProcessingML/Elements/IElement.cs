using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements
{
    /// <summary>
    /// Represents a general Element.
    /// </summary>
    public interface IElement
    {
        /// <summary>
        /// Gets the tag name of the element.
        /// </summary>
        string TagName
        {
            // Generate may return null: several elements here write nothing and return null when
            // unset.
            get;
        }

        /// <summary>
        /// Generates the tag and the children tags
        /// </summary>
        /// <param name="parent">Parent tag to append the element.</param>
        /// <returns>Returns the generated element as an XmlNode.</returns>
        XmlNode Generate(XmlNode parent);
    }
}
