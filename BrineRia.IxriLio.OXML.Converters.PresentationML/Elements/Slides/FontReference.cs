/*
 * Writes a font reference element whose idx attribute and scheme color child are both optional.
 * The node is always created. The index is added only when it is a non-empty string, and the color
 * is written inside the node only when one has been assigned.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class FontReference : Element
    {
        public FontReference()
            : base("a:fontRef")
        {

        }

        /// <summary>
        /// Held as a string and written unchanged. Null and empty both mean no idx attribute, so an
        /// empty index can never be written.
        /// </summary>
        private string _Index;
        /// <summary>
        /// Permite obtener o establecer la propiedad que representa el índice de la fuente
        /// </summary>
        public string Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        private SchemeColor _SchemeColor;
        /// <summary>
        /// Permite obtener o establecer la propiedad que representa el color que debe utilizar la fuente
        /// </summary>
        public SchemeColor SchemeColor
        {
            get { return _SchemeColor; }
            set { _SchemeColor = value; }
        }

        /// <summary>
        /// Método que permite generar el XML que representa el elemento en un documento
        /// </summary>
        /// <param name="parent">Nodo al que está referido el elemento que se está generando</param>
        /// <returns>El nodo XML que corresponde al modelo XML que representa el elemento generado</returns>
        public override XmlNode Generate( XmlNode parent )
        {
            XmlNode _node = base.Generate( parent );

            if( ! string.IsNullOrEmpty( _Index ) )
                XmlUtility.AddAttributeToNode( _node, "idx", _Index );

            // The color becomes a child of the font reference node, after the idx attribute has
            // been set.
            if( _SchemeColor != null )
                _SchemeColor.Generate( _node );

            return _node;
        }
    }
}
