/*
 * Writes an a:scene3d element holding the camera and then the light rig, each when set.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class ThreeDSceneProperties : Element
    {
        /// <summary>
        /// Both start null and change only through the properties; either may be left null.
        /// </summary>
        private Camera _Camera;
        private LightRig _LightRig;

        public ThreeDSceneProperties() : base("a:scene3d")
        {
        }

        public Camera Camera
        {
            get { return _Camera; }
            set { _Camera = value; }
        }

        public LightRig LightRig
        {
            get { return _LightRig; }
            set { _LightRig = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            // A null child is skipped, so an empty a:scene3d can result; when both are set, the
            // camera always comes before the light rig because of this call order.
            XmlNode node = base.Generate(parent);
            if (_Camera != null)
                _Camera.Generate(node);
            if (_LightRig != null)
                _LightRig.Generate(node);
            return node;
        }
    }
}
