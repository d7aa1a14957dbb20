using System;
using System.Xml;
using System.Text;


namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities
{
    /// <summary>
    /// Provides utility methods to create and manipulate <see cref="XmlNode">XmlNodes</see>.
    /// </summary>
    public static class XmlUtility
    {
        /// <summary>
        /// Creates an xml document with the specified root name.
        /// </summary>
        /// <param name="rootName">Document's root name including the namespace pre-fix, e.g. "w:footnotes".</param>
        public static XmlDocument CreateDocument(string rootName)
        {
            // The root gets the namespace its prefix maps to. The prefix declarations go on the
            // root so that descendants built through this class can share them.
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement(rootName, getNameSpace(rootName)));
            addNameSpaces(doc.DocumentElement);

            return doc;
        }

        /// <summary>
        /// Creates an xml node with the specified name.
        /// </summary>
        /// <param name="parent">Node to which this tag belongs.</param>
        /// <param name="tagName">Tag name including the namespace pre-fix, e.g. "w:footnote".</param>
        /// <returns>The newly created <see cref="XmlNode"/>.</returns>
        public static XmlNode CreateNode(XmlNode parent, string tagName)
        {
            // Returns null when parent is null. The node belongs to the parent's document but is
            // not attached, so the caller must append it.
            XmlNode node = null;
            if (parent != null)
            {
                node = parent.OwnerDocument.CreateElement(tagName, getNameSpace(tagName));
            }

            return node;
        }

        /// <summary>
        /// Append a child tag to an xml node.
        /// </summary>
        /// <param name="parent">Node to which the child should be added.</param>
        /// <param name="tagName">Child tag name including the namespace pre-fix.</param>
        /// <returns>The child <see cref="XmlNode"/>.</returns>
        public static XmlNode AddChildToNode(XmlNode parent, string tagName)
        {
            XmlNode node = null;
            if (parent != null)
            {
                node = CreateNode(parent, tagName);
                parent.AppendChild(node);
            }

            return node;
        }

        /// <summary>
        /// Append a child tag with the specified content to an xml node.
        /// </summary>
        /// <param name="parent">Node to which the child should be added.</param>
        /// <param name="tagName">Child tag name including the name space pre-fix.</param>
        /// <param name="tagContent">Tag content.</param>
        /// <returns>The child <see cref="XmlNode"/>.</returns>
        public static XmlNode AddChildToNode(XmlNode parent, string tagName, string tagContent)
        {
            // Unlike the two-argument overload, this one needs a non-null parent, because
            // InnerText is set on the returned node. InnerText escapes markup characters rather
            // than parsing them.
            XmlNode node = AddChildToNode(parent, tagName);
            node.InnerText = tagContent;

            return node;
        }

        /// <summary>
        /// Add an attribute with the specified value to an xml node.
        /// </summary>
        /// <param name="node">Node to which the attribute is to be added.</param>
        /// <param name="attributeName">Attribute name including the namespace pre-fix.</param>
        /// <param name="attributeValue">Attribute value.</param>
        /// <exception cref="InvalidOperationException">Thrown if attribute namespace is invalid.</exception>
        public static void AddAttributeToNode(XmlNode node, string attributeName, string attributeValue)
        {
            // The prefix lookup runs before the null check, so attributeName must not be null even
            // when node is.
            string attributeNamespace = getNameSpace(attributeName);
            if (node != null)
            {
                XmlAttribute attribute;
                // A name with no prefix or an unmapped prefix, such as "xmlns:w", is created by
                // qualified name only. For "xmlns:" names the document assigns the reserved xmlns
                // namespace itself.
                if (string.IsNullOrEmpty(attributeNamespace))
                {
                    attribute = node.OwnerDocument.CreateAttribute(attributeName);
                }
                else
                {
                    attribute = node.OwnerDocument.CreateAttribute(attributeName, attributeNamespace);
                }
                attribute.Value = attributeValue;
                node.Attributes.Append(attribute);
            }
        }

        private static string getNameSpace(string tagName)
        {
            string nameSpace = null;
            // Only a prefix of at least one character counts. A name without ":" or one that
            // starts with it maps to null.
            int index = tagName.IndexOf(":"); // The pre-fix is everything before ":", e.g. "w:footnote".
            if (index > 0)
            {
                tagName = tagName.Substring(0, index);
                switch (tagName)
                {
                    case "w":
                        nameSpace = Constants.Namespaces.MainDocumentNamespace;
                        break;
                    case "r":
                        nameSpace = Constants.Namespaces.RelationshipNamespace;
                        break;
                    case "m":
                        nameSpace = Constants.Namespaces.MathNamespace;
                        break;
                    case "o":
                        nameSpace = Constants.Namespaces.OfficeNameSpace;
                        break;
                    case "v":
                        nameSpace = Constants.Namespaces.VmlNamespace;
                        break;
                    case "wp":
                        nameSpace = Constants.Namespaces.WordDrawingNamespace;
                        break;
                    case "a":
                        nameSpace = Constants.Namespaces.MainDrawingNamespace;
                        break;
                    case "w10":
                        return Constants.Namespaces.WordNameSpace;
                    case "pic":
                        nameSpace = Constants.Namespaces.PictureDrawingNamespace;
                        break;
                    case "xsi":
                        nameSpace = Constants.Namespaces.DocProps_xsiNamespace;
                        break;
                    case "dcterms":
                        nameSpace = Constants.Namespaces.DocProps_dctermsNamespace;
                        break;
                    case "cp":
                        nameSpace = Constants.Namespaces.DocProps_cpNamespace;
                        break;
                    case "dc":
                        nameSpace = Constants.Namespaces.DocProps_dcNamespace;
                        break;
                    case "dcmitype":
                        nameSpace = Constants.Namespaces.DocProps_dcmitypeNamespace;
                        break;
                    case "vt":
                        nameSpace = Constants.Namespaces.DocProps_vtNamespace;
                        break;
                    // An unrecognised prefix maps to null, the same result as a name with no
                    // prefix.
                    default:
                        // Invalid namespace.
                        nameSpace = null;
                        break;
                }
            }
            return nameSpace;
        }

        /// <summary>
        /// Declares only the prefixes listed here. "xsi", "dcterms", "dcmitype" and "vt" are
        /// resolved by getNameSpace but are not declared on the root.
        /// </summary>
        private static void addNameSpaces(XmlNode rootnode)
        {
            XmlUtility.AddAttributeToNode(rootnode, "xmlns:w", Constants.Namespaces.MainDocumentNamespace);
            XmlUtility.AddAttributeToNode(rootnode, "xmlns:r", Constants.Namespaces.RelationshipNamespace);
            XmlUtility.AddAttributeToNode(rootnode, "xmlns:m", Constants.Namespaces.MathNamespace);
            XmlUtility.AddAttributeToNode(rootnode, "xmlns:o", Constants.Namespaces.OfficeNameSpace);
            XmlUtility.AddAttributeToNode(rootnode, "xmlns:v", Constants.Namespaces.VmlNamespace);
            XmlUtility.AddAttributeToNode(rootnode, "xmlns:wp", Constants.Namespaces.WordDrawingNamespace);
            XmlUtility.AddAttributeToNode(rootnode, "xmlns:a", Constants.Namespaces.MainDrawingNamespace);
            XmlUtility.AddAttributeToNode(rootnode, "xmlns:pic", Constants.Namespaces.PictureDrawingNamespace);
            XmlUtility.AddAttributeToNode(rootnode, "xmlns:w10", Constants.Namespaces.WordNameSpace);
            XmlUtility.AddAttributeToNode(rootnode, "xmlns:dc", Constants.Namespaces.DocProps_dcNamespace);
            XmlUtility.AddAttributeToNode(rootnode, "xmlns:cp", Constants.Namespaces.DocProps_cpNamespace);
        }

        public static string removeInvalidXmlCharacters(string input)
        {
            StringBuilder buffer = new StringBuilder();

            for (int i = 0; i < input.Length; i++)
            {
                char c = input[i];
                if ((c == 0x9) || (c == 0xA) ||(c == 0xD) ||
                    ((c >= 0x20) && (c <= 0xD7FF)) ||
                    ((c >= 0xE000) && (c <= 0xFFFD)))
                {
                    buffer.Append(c);
                }
                else if (char.IsHighSurrogate(c) && i + 1 < input.Length && char.IsLowSurrogate(input[i + 1]))
                {
                    // A surrogate pair encodes a character from 0x10000 to 0x10FFFF.
                    buffer.Append(c);
                    // The pre-increment consumes the low surrogate, so the loop does not test it
                    // again on its own.
                    buffer.Append(input[++i]);
                }
            }
            return buffer.ToString();
        }
    }
}
