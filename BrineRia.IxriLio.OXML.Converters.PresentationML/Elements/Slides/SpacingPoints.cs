/*
 * Writes a spacing value element whose val attribute holds the number as given, with no unit
 * conversion here. Without a value the element is written empty.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class SpacingPoints : Element, ISpacingValue
    {
        public SpacingPoints()
            : base( "a:spcPts" )
        {
        }

        public SpacingPoints( double newValue )
            : this()
        {
            _Value = newValue;
        }

        /// <summary>
        /// Nullable so that "not set" differs from 0. The getter casts directly and throws
        /// InvalidOperationException before any value is set.
        /// </summary>
        private double? _Value;
        /// <summary>
        /// Obtener o establecer el valor del espaciado
        /// </summary>
        public double Value
        {
            get { return (double)_Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// Método que permite generar el XML que representa el elemento en un documento
        /// </summary>
        /// <param name="parent">Nodo al que está referido el elemento que se está generando</param>
        /// <returns>El nodo XML que corresponde al modelo XML que representa el elemento generado</returns>
        public override XmlNode Generate( XmlNode parent )
        {
            XmlNode _node = base.Generate( parent );

            // For example, a value of 1200 is written as val="1200".
            if( _Value != null )
                XmlUtility.AddAttributeToNode( _node, "val", _Value.ToString() );

            return _node;
        }
    }
}
