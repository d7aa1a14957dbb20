/*
 * Writes a light rig with optional rig preset and direction attributes and an optional rotation
 * child. The node is added only when at least one of the three is set; otherwise null is returned.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class LightRig : Element
    {
        public LightRig()
            : base("a:lightRig")
        {
        }

        /// <summary>
        /// Nullable so that unset attributes are omitted. The getters throw
        /// InvalidOperationException if read before a value is set.
        /// </summary>
        private RigPresetType? _RigPreset;

        public RigPresetType RigPreset
        {
            get { return (RigPresetType)_RigPreset; }
            set { _RigPreset = value; }
        }

        private RigDirectionType? _RigDirection;

        public RigDirectionType RigDirection
        {
            get { return (RigDirectionType)_RigDirection; }
            set { _RigDirection = value; }
        }

        private Rotation _Rotation;
        public Rotation Rotation
        {
            get { return _Rotation; }
            set { _Rotation = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode _node = null;

            if( _RigPreset != null || _RigDirection != null || _Rotation != null )
            {
                _node = base.Generate(parent);

                // Enum values are written by member name. The default theme's threePt preset with
                // direction t gives rig="threePt" dir="t".
                if (_RigPreset != null)
                    XmlUtility.AddAttributeToNode( _node, "rig", _RigPreset.ToString() );

                if (_RigDirection != null)
                    XmlUtility.AddAttributeToNode( _node, "dir", _RigDirection.ToString() );

                if (_Rotation != null)
                    _Rotation.Generate( _node );
            }
            

            return _node;
        }
    }
}
