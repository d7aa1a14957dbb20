using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Shading, w:shd, of a cell, a paragraph or a run: the pattern (w:val, clear unless set), the
    /// pattern colour (w:color) and the background fill (w:fill), each colour written only when set.
    /// </summary>
    public class CellShading : Element
    {
        private ShadingPatternType _Pattern = ShadingPatternType.clear;
        private ColorAttrib _Color = new ColorAttrib();
        private ColorAttrib _Fill = new ColorAttrib();

        public CellShading()
            : base("w:shd")
        {
        }

        public ShadingPatternType Pattern
        {
            get { return _Pattern; }
            set { _Pattern = value; }
        }

        public ColorAttrib Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        public ColorAttrib Fill
        {
            get { return _Fill; }
            set { _Fill = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "w:val", _Pattern.ToString());
            if (_Color != null)
            {
                _Color.TagName = "w:color";
                _Color.Generate(node);
            }
            if (_Fill != null)
            {
                _Fill.TagName = "w:fill";
                _Fill.Generate(node);
            }
            return node;
        }
    }
}
