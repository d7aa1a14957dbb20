/*
 * Writes a picture fill with an optional image and optional stretch settings. The string
 * constructor builds the image element from the given text, and Generate adds the fill node only
 * when an image or a stretch is present.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing
{
    public class PictureFill : Element
    {
        public PictureFill() : base("p:blipFill")
        {
        }

        public PictureFill(string inputBlip) : this()
        {
            _Blip = new Blip(inputBlip);
        }

        private Blip _Blip;

        /// <summary>
        /// Obtener o establecer la imagen que se cargará
        /// </summary>
        public Blip Blip
        {
            get { return _Blip; }
            set { _Blip = value; }
        }

        private Stretch _Stretch;

        /// <summary>
        /// Obtener o establecer las propiedades de alargamiento de la imagen
        /// </summary>
        public Stretch Stretch
        {
            get { return _Stretch; }
            set { _Stretch = value; }
        }

        /// <summary>
        /// Método que permite generar el XML que representa el elemento en un documento
        /// </summary>
        /// <param name="parent">Nodo al que está referido el elemento que se está generando</param>
        /// <returns>El nodo XML que corresponde al modelo XML que representa el elemento generado</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode _node = null;

            // With neither part set, nothing is added to the parent and null is returned, so a
            // picture without an image or stretch produces no fill element.
            if (_Blip != null || _Stretch != null)
            {
                _node = base.Generate(parent);
                // The image comes first and the stretch second; this order sets the child order in
                // the output.
                if (_Blip != null)
                    _Blip.Generate(_node);

                if (_Stretch != null)
                    _Stretch.Generate(_node);
            }

            return _node;
        }
    }
}
