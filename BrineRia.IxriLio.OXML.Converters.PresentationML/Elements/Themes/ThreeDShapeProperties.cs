/*
 * Writes 3D shape properties with optional top and bottom bevels. The node is added only when at
 * least one bevel is set; otherwise null is returned.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class ThreeDShapeProperties : Element
    {
        private BevelBase _TopBevel;
        private BevelBase _BottomBevel;

        public ThreeDShapeProperties()
            : base("a:sp3d")
        {
        }

        public BevelBase TopBevel
        {
            get { return _TopBevel; }
            set { _TopBevel = value; }
        }

        public BevelBase BottomBevel
        {
            get { return _BottomBevel; }
            set { _BottomBevel = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode _node = null;

            if( _TopBevel != null || _BottomBevel != null )
            {
                _node = base.Generate(parent);

                if (_TopBevel != null)
                {
                    // The bevel's tag is chosen by the slot it sits in, so one bevel type serves
                    // both. The assignment changes the object itself, so an instance placed in
                    // both slots ends up tagged a:bevelB.
                    _TopBevel.TagName = "a:bevelT";
                    _TopBevel.Generate(_node);
                }

                if (_BottomBevel != null)
                {
                    _BottomBevel.TagName = "a:bevelB";
                    _BottomBevel.Generate(_node);
                }
            }

            return _node;
        }
    }
}
