/*
 * Writes an a:camera element whose lat, lon and rev attributes each appear only when that value
 * was set. If none of them is set, nothing is written at all.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class Rotation : Element
    {
        /// <summary>
        /// These are nullable so that Generate can tell "never set" apart from zero. A value of 0
        /// is still written as "0".
        /// </summary>
        private int? _Latitude = null;
        private int? _Longitude = null;
        private int? _Revolution = null;

        public Rotation()
            : base("a:camera")
        {
        }

        public Rotation(int latitude, int longitude, int revolution)
            : this()
        {
            _Latitude = latitude;
            _Longitude = longitude;
            _Revolution = revolution;
        }

        public int Latitude
        {
            // Reading an unset value throws InvalidOperationException from Nullable.Value, so
            // callers must set it first or use only Generate.
            get { return _Latitude.Value; }
            set { _Latitude = value; }
        }

        public int Longitude
        {
            get { return _Longitude.Value; }
            set { _Longitude = value; }
        }

        public int Revolution
        {
            get { return _Revolution.Value; }
            set { _Revolution = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode tagNode = null;
            // If all three values are null, no node is added and null is returned, so callers must
            // not assume they get a node back.
            if (_Latitude != null || _Longitude != null || _Revolution != null)
            {
                tagNode = base.Generate(parent);
                if (_Latitude != null) { XmlUtility.AddAttributeToNode(tagNode, "lat", _Latitude.ToString()); }
                if (_Longitude != null) { XmlUtility.AddAttributeToNode(tagNode, "lon", _Longitude.ToString()); }
                if (_Revolution != null) { XmlUtility.AddAttributeToNode(tagNode, "rev", _Revolution.ToString()); }
            }
            return tagNode;
        }
    }
}
