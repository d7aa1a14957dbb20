/*
 * Writes an a:camera element whose prst attribute names the preset camera, when one is set.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class Camera : Element
    {
        /// <summary>
        /// Nullable so that an unset preset can be told apart from a chosen one; Generate leaves
        /// prst out while it is null.
        /// </summary>
        private PresetCameraType? _PresetCameraType;

        public Camera() : base("a:camera")
        {
        }

        public PresetCameraType PresetCameraType
        {
            // Set it before reading it: while it is unset, the cast of the null value throws.
            get { return (PresetCameraType)_PresetCameraType; }
            set { _PresetCameraType = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            // The enum member name is written as the prst text.
            if (_PresetCameraType != null)
                XmlUtility.AddAttributeToNode(node, "prst", _PresetCameraType.ToString());
            return node;
        }
    }
}
