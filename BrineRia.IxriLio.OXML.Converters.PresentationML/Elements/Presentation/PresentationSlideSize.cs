/*
 * Writes the slide size element from a width, a height and a size type, each optional. Width and
 * height are written only as a pair and pass through TwipsToEMU first, so they are set in that
 * converter's input unit rather than the unit written out.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Presentation
{
    public class PresentationSlideSize : Element
    {
        /// <summary>
        /// Null means not set. The getters cast directly and throw InvalidOperationException when
        /// read before a value is assigned.
        /// </summary>
        private long? _Cx;
        private long? _Cy;
        private SlideSizeType? _SType;

        public PresentationSlideSize()
            : base( "p:sldSz" )
        {
        }

        public PresentationSlideSize(long x, long y)
            : this()
        {
            _Cx = x;
            _Cy = y;
        }

        /// <summary>
        /// Permite obtener o establecer el ancho de la diapositiva
        /// </summary>
        public long Cx
        {
            get { return (long)_Cx; }
            set { _Cx = value; }
        }

        /// <summary>
        /// Permite obtener o establecer el alto de la diapositiva
        /// </summary>
        public long Cy
        {
            get { return (long)_Cy; }
            set { _Cy = value; }
        }

	    public SlideSizeType SType
        {
            get { return (SlideSizeType)_SType; }
            set { _SType = value; }
        }

        /// <summary>
        /// Método que permite generar el XML que representa el elemento en un documento
        /// </summary>
        /// <param name="parent">Nodo al que está referido el elemento que se está generando</param>
        /// <returns>El nodo XML que corresponde al modelo XML que representa el elemento generado</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode _node = null;

            // The node is created only when both dimensions or the type is present. With just one
            // dimension and no type, nothing is written and null is returned.
            if ((_Cx != null && _Cy != null) || _SType != null)
            {
                _node = base.Generate(parent);

                // A lone dimension is dropped even when the type causes the node to be written.
                if( _Cx != null && _Cy != null )
                {
                    XmlUtility.AddAttributeToNode(_node, "cx", UnitConverterUtilityString.TwipsToEMU((long)_Cx));
                    XmlUtility.AddAttributeToNode(_node, "cy", UnitConverterUtilityString.TwipsToEMU((long)_Cy));
                }

                if( _SType != null )
                    XmlUtility.AddAttributeToNode( _node, "type", _SType.ToString() );

            }

            return _node;
        }
    }

    
}
