/*
 * Creates the XML documents of the parts and adds elements and attributes to them, with
 * getNameSpace choosing each node's namespace from the prefix of its name. CreateDocument writes
 * the declaration, the root element and the prefix declarations the part needs. The part then
 * grows the tree with AddChildToNode and AddAttributeToNode; AddChildToNode returns null and
 * AddAttributeToNode does nothing when handed a null node.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities
{
    /// <summary>
    /// Builds XML nodes whose namespace follows the prefix of the name. Unprefixed elements are in
    /// the SpreadsheetML main namespace; unprefixed attributes have no namespace.
    /// </summary>
    public static class XmlUtility
    {
        public static XmlDocument CreateDocument(string rootName)
        {
            XmlDocument doc = new XmlDocument();
            // Declares version 1.0, UTF-8 and standalone "yes".
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
            doc.AppendChild(doc.CreateElement(rootName, getNameSpace(rootName, true)));
            // Runs after the root is appended, because addNameSpaces reads the root's prefix.
            addNameSpaces(doc.DocumentElement);
            return doc;
        }

        public static XmlNode CreateNode(XmlNode parent, string tagName)
        {
            XmlNode newNode = null;
            // A null parent has no owner document to create the element from, so null is returned
            // and nothing is appended.
            if (parent != null)
            {
                newNode = parent.OwnerDocument.CreateElement(tagName, getNameSpace(tagName, true));
            }
            return newNode;
        }

        public static XmlNode AddChildToNode(XmlNode parent, string tagName)
        {
            XmlNode childNode = null;
            if (parent != null)
            {
                childNode = CreateNode(parent, tagName);
                // Children are appended in call order, so a part must add them in the sequence its
                // schema expects.
                parent.AppendChild(childNode);
            }
            return childNode;
        }

        public static XmlNode AddChildToNode(XmlNode parent, string tagName, string tagContent)
        {
            XmlNode childNode = AddChildToNode(parent, tagName);
            // A null parent yields a null child here, and setting InnerText on it throws
            // NullReferenceException.
            childNode.InnerText = tagContent;
            return childNode;
        }

        public static void AddAttributeToNode(XmlNode node, string attributeName, string attributeValue)
        {
            if (node != null)
            {
                string nameSpace = getNameSpace(attributeName, false);
                // An attribute without a prefix, such as "ref", takes the overload without a
                // namespace and is written bare, while "r:id" takes the relationships namespace.
                XmlAttribute att = string.IsNullOrEmpty(nameSpace)
                    ? node.OwnerDocument.CreateAttribute(attributeName)
                    : node.OwnerDocument.CreateAttribute(attributeName, nameSpace);
                att.Value = attributeValue;
                node.Attributes.Append(att);
            }
        }

        private static string getNameSpace(string name, bool isElement)
        {
            int pos = name.IndexOf(':');
            // A colon at position 0 counts as no prefix. For example, the element "hyperlink" goes
            // to the main namespace, and the attribute "count" gets null.
            if (pos <= 0)
            {
                return isElement ? Constants.Namespaces.MainSpreadSheetNamespace : null;
            }
            switch (name.Substring(0, pos))
            {
                case "r":
                    return Constants.Namespaces.RelationshipNamespace;
                case "xdr":
                    return Constants.Namespaces.SpreadSheetDrawingNamespace;
                case "a":
                    return Constants.Namespaces.MainDrawingNamespace;
                case "cp":
                    return Constants.Namespaces.DocProps_cpNamespace;
                case "dc":
                    return Constants.Namespaces.DocProps_dcNamespace;
                case "dcterms":
                    return Constants.Namespaces.DocProps_dctermsNamespace;
                case "xsi":
                    return Constants.Namespaces.DocProps_xsiNamespace;
                // Unknown prefixes give null, and that includes "xmlns", which addNameSpaces uses,
                // so its declarations are created by name alone.
                default:
                    return null;
            }
        }

        private static void addNameSpaces(XmlNode rootnode)
        {
            // Declaring r once on the root lets every r:id attribute below share it.
            AddAttributeToNode(rootnode, "xmlns:r", Constants.Namespaces.RelationshipNamespace);
            // A drawing root ("xdr:...") also needs "a", and a core properties root ("cp:...")
            // needs dc and dcterms. Any other root gets only r, and xsi is declared by none of
            // these branches.
            if (rootnode.Prefix == "xdr")
            {
                AddAttributeToNode(rootnode, "xmlns:a", Constants.Namespaces.MainDrawingNamespace);
            }
            else if (rootnode.Prefix == "cp")
            {
                AddAttributeToNode(rootnode, "xmlns:dc", Constants.Namespaces.DocProps_dcNamespace);
                AddAttributeToNode(rootnode, "xmlns:dcterms", Constants.Namespaces.DocProps_dctermsNamespace);
            }
        }
    }
}
