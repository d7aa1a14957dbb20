using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// A colour written as an attribute, named by TagName, on the parent node rather than as an
    /// element. Generate returns the parent itself, so the caller goes on adding attributes to it.
    /// The value is an OLE colour (red in the low byte), written as six hex digits RRGGBB.
    /// </summary>
    public class ColorAttrib : Element
    {
        private int? _Value;

        public ColorAttrib()
            : base("w:color")
        {
        }

        public ColorAttrib(int oleColor)
            : this()
        {
            _Value = oleColor;
        }

        public int Value
        {
            get { return _Value.Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// The colour as RRGGBB, or null while no value is set.
        /// </summary>
        protected string Hex
        {
            get { return _Value.HasValue ? UnitConverterUtilityNumeric.ConvertColorRGBToHex(_Value.Value) : null; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            // While no value is set nothing is added, but the parent is still returned.
            if (Hex != null)
            {
                XmlUtility.AddAttributeToNode(parent, TagName, Hex);
            }
            return parent;
        }
    }
}
