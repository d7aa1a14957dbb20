/*
 * Builds XML DOM nodes whose namespace is chosen from the prefix of the element or attribute name,
 * so callers only pass names such as "a:ln" or "dc:title". CreateDocument makes the root element
 * and declares the common prefixes on it. CreateNode, AddChildToNode and AddAttributeToNode then
 * create nodes through the parent's owner document, each resolving its namespace with
 * getNameSpace. removeInvalidXmlCharacters is a separate text filter that drops characters XML
 * cannot hold.
 */
using System;
using System.Xml;
using System.Text;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities
{
    /// <summary>
    /// Provides access to a variety of <b>XML</b> generation methods
    /// that can be used throughout the OXML Converter library.
    /// </summary>
    static public class XmlUtility
    {
        /// <summary>
        /// Creates a new XML document with proper name-spacing
        /// </summary>
        /// <param name="rootName">the name of the element to generate as the root</param>
        /// <returns>the XmlDocument with pre-defined name-spaces</returns>
        static public XmlDocument CreateDocument(string rootName)
        {
            XmlDocument doc = new XmlDocument();
            // The root takes the namespace of its own prefix, so "p:presentation" lands in the
            // main presentation namespace; an unprefixed root name gets null and so no namespace.
            doc.AppendChild(doc.CreateElement(rootName, getNameSpace(rootName)));
            // Declaring these prefixes once on the root lets descendant elements created with the
            // same prefix and namespace reuse the declaration when the document is serialized.
            XmlUtility.addNameSpaces(doc.DocumentElement);
            return doc;
        }
        static public XmlNode CreateNode(XmlNode parent, string tagName)
        {
            // Null is returned for a null parent. The parent must belong to a document, because
            // the element is created by its OwnerDocument; the new node is not attached here.
            XmlNode newNode = null;
            if (parent != null)
            {
                newNode = parent.OwnerDocument.CreateElement(tagName, getNameSpace(tagName));
            }
            return newNode;
        }
        static public XmlNode AddChildToNode(XmlNode parent, string tagName)
        {
            XmlNode childNode = null;
            if (parent != null)
            {
                // Creates the element and attaches it as the last child, so the call order fixes
                // the child order in the output.
                childNode = CreateNode(parent, tagName);
                parent.AppendChild(childNode);
            }
            return childNode;
        }
        static public XmlNode AddChildToNode(XmlNode parent, string tagName, string tagContent)
        {
            XmlNode childNode = XmlUtility.AddChildToNode(parent, tagName);
            // InnerText replaces any children with a single text node, and markup characters in
            // the text are escaped when written.
            childNode.InnerText = tagContent;
            return childNode;
        }
        static public void AddAttributeToNode(XmlNode node, string attributeName, string attributeValue)
        {
            // The namespace is resolved before the null check. Unprefixed names such as "w" or
            // "name" resolve to null and become plain attributes with no namespace, which is how
            // most OOXML attributes are written.
            string nameSpace = getNameSpace(attributeName);
            if (node != null)
            {
                XmlAttribute att;
                // "xmlns:a" also takes this branch, because "xmlns" is not in the prefix table;
                // XmlDocument itself puts attributes with the xmlns prefix in the reserved
                // namespace-declaration namespace.
                if (string.IsNullOrEmpty(nameSpace))
                {
                    att = node.OwnerDocument.CreateAttribute(attributeName);
                }
                else
                {
                    att = node.OwnerDocument.CreateAttribute(attributeName, nameSpace);
                }
                att.Value = attributeValue;
                node.Attributes.Append(att);
            }
        }
        /// <summary>
        /// Finds the proper namespace for a given (tag) name
        /// based on the prefix of the tag name
        /// </summary>
        /// <param name="tagName"></param>
        /// <returns></returns>
        static private string getNameSpace(string tagName)
        {
            //strip the namespace prefix from the tag name
            //if it exists
            int pos = tagName.IndexOf(":");
            // Only a colon after at least one character counts as a prefix: "a:ln" gives "a",
            // while "name" or ":x" are looked up whole and fall through to the default.
            if (pos > 0)
            {
                tagName = tagName.Substring(0, pos);
            }

            //set the namespace to the appropriate package (or default)
            switch (tagName)
            {
                case "p":
                    return Constants.Namespaces.MainPresentationNamespace;
                case "r":
                    return Constants.Namespaces.RelationshipNamespace;
                case "a":
                    return Constants.Namespaces.MainDrawingNamespace;
                case "xsi":
                    return Constants.Namespaces.DocProps_xsiNamespace;
                case "dcterms":
                    return Constants.Namespaces.DocProps_dctermsNamespace;
                case "cp":
                    return Constants.Namespaces.DocProps_cpNamespace;
                case "dc":
                    return Constants.Namespaces.DocProps_dcNamespace;
                case "dcmitype":
                    return Constants.Namespaces.DocProps_dcmitypeNamespace;
                case "vt":
                    return Constants.Namespaces.DocProps_vtNamespace;
                default:
                    // Unknown prefixes, and names with no prefix, give null, which callers treat
                    // as "no namespace".
                    return null;
            }
        }
        /// <summary>
        /// Add's name-space definitions to the root node of an XML document
        /// </summary>
        /// <param name="rootnode"></param>
        static private void addNameSpaces(XmlNode rootnode)
        {
            // Only these five prefixes are declared on the root; elements using xsi, dcterms,
            // dcmitype or vt receive their own declaration when serialized.
            AddAttributeToNode(rootnode, "xmlns:a", Constants.Namespaces.MainDrawingNamespace);
            AddAttributeToNode(rootnode, "xmlns:r", Constants.Namespaces.RelationshipNamespace);
            AddAttributeToNode(rootnode, "xmlns:p", Constants.Namespaces.MainPresentationNamespace);
            AddAttributeToNode(rootnode, "xmlns:dc", Constants.Namespaces.DocProps_dcNamespace);
            AddAttributeToNode(rootnode, "xmlns:cp", Constants.Namespaces.DocProps_cpNamespace);
        }
        /// <summary>
        /// This method strips any invalid characters from the title provided 
        /// in the tabulated data that will be shown in every slide as the header.
        /// Without this, the program won't save the presentation file.
        /// </summary>
        /// <param name="input">title that is giving errors when saving</param>
        /// <returns>string clean of illegal xml characters</returns>
        static public string removeInvalidXmlCharacters(string input)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < input.Length; i++)
            {
                char c = input[i];
                if (
                    (c == '\u0009') ||              // horizontal tabulation
                    (c == '\u000a') ||              // line feed
                    (c == '\u000d') ||              // carriage return
                    (c >= '\u0020' && c <= '\ud7ff') ||
                    (c >= '\ue000' && c <= '\ufffd') ||
                    // a character above U+FFFF comes as a surrogate pair, kept when both halves are there
                    char.IsSurrogatePair(input, i) || (i > 0 && char.IsSurrogatePair(input, i - 1))
                    )
                {
                    sb.Append(c);
                }
            }

            // An empty input gives an empty string.
            return sb.ToString();
        }
    }
}
