/*
 * Contract for element objects: a tag name, plus a method that appends the element under a parent
 * node.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements
{
    public interface IElement
    {
        string TagName { get; }
        XmlNode Generate(XmlNode parent);
    }
}
