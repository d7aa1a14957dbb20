/*
 * Builds the pic:blipFill element holding an optional Blip and an optional Stretch.
 */
using System.Xml;
using System.Xml.Serialization;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class PictureFill : Element
    {
        private Blip _Blip;
        private Stretch _Stretch;

        public PictureFill()
            : base("pic:blipFill")
        {
        }

        /// <summary>
        /// Creates the Blip from the given string; Stretch stays null until it is assigned.
        /// </summary>
        public PictureFill(string inputBlip)
            : this()
        {
            _Blip = new Blip(inputBlip);
        }

        public Blip Blip
        {
            get { return _Blip; }
            set { _Blip = value; }
        }

        public Stretch Stretch
        {
            get { return _Stretch; }
            set { _Stretch = value; }
        }

        /// <summary>
        /// Returns null when both children are null. Otherwise the Blip is generated before the
        /// Stretch, so the fill node lists them in that order.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode fillNode = null;
            if (_Blip != null || _Stretch != null)
            {
                fillNode = base.Generate(parent);
                
                if (_Blip != null){ _Blip.Generate(fillNode); }
                if (_Stretch != null) { _Stretch.Generate(fillNode); }
            }
            return fillNode;
        }
    }
}
