/*
 * Writes a p:ph element whose type and idx attributes are always present.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class PlaceholderShape : Element
    {
        private PlaceholderType _Type;

        public PlaceholderType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Defaults to 10 when the parameterless constructor is used and Index is never set.
        /// </summary>
        private int _Index = 10;

        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        public PlaceholderShape()
            : base("p:ph")
        {

        }

        public PlaceholderShape(PlaceholderType type, int index)
            : this()
        {
            _Type = type;
            _Index = index;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode tagNode = base.Generate(parent);
            // The type attribute is the enum member's name exactly as ToString returns it, so
            // member names must match the expected attribute values.
            XmlUtility.AddAttributeToNode(tagNode, "type",_Type.ToString());
            XmlUtility.AddAttributeToNode(tagNode, "idx", _Index.ToString());
            return tagNode;
        }
    }
}
