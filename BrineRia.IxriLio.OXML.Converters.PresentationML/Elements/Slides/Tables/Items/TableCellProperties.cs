/*
 * Writes the formatting of a table cell. An empty cell-properties node is created under the
 * parent, and each border and the solid fill that has been set is written inside it. Children are
 * emitted in a fixed order (left, right, top, bottom, then fill), whatever order the properties
 * were assigned in. Any part left null is omitted.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items
{
    /// <summary>
    /// Element usado para encapsular las propiedades de formato de las celdas de las tablas
    /// </summary>
    public class TableCellProperties : Element
    {
        public TableCellProperties()
            : base("a:tcPr")
        {

        }

        /// <summary>
        /// All five parts start null, so a new instance produces an empty a:tcPr element until at
        /// least one of them is assigned.
        /// </summary>
        private TopBorderLineProperties _TopBorder;
        /// <summary>
        /// Obtener o establecer las propiedades del borde superior
        /// </summary>
        public TopBorderLineProperties TopBorder
        {
            get { return _TopBorder; }
            set { _TopBorder = value; }
        }

        private BottomBorderLineProperties _BottomBorder;
        /// <summary>
        /// Obtener o establecer las propiedades del borde inferior
        /// </summary>
        public BottomBorderLineProperties BottomBorder
        {
            get { return _BottomBorder; }
            set { _BottomBorder = value; }
        }

        private RightBorderLineProperties _RightBorder;
        /// <summary>
        /// Obtener o establecer las propiedades del borde derecho
        /// </summary>
        public RightBorderLineProperties RightBorder
        {
            get { return _RightBorder; }
            set { _RightBorder = value; }
        }

        private LeftBorderLineProperties _LeftBorder;
        /// <summary>
        /// Obtener o establecer las propiedades del borde izquierdo
        /// </summary>
        public LeftBorderLineProperties LeftBorder
        {
            get { return _LeftBorder; }
            set { _LeftBorder = value; }
        }

        private SolidFill _SFill;
        /// <summary>
        /// Obtener o establecer el relleno sólido de la celda
        /// </summary>
        public SolidFill SFill
        {
            get { return _SFill; }
            set { _SFill = value; }
        }

        /// <summary>
        /// Método que permite generar el XML que representa el elemento en un documento
        /// </summary>
        /// <param name="parent">Nodo al que está referido el elemento que se está generando</param>
        /// <returns>El nodo XML que corresponde al modelo XML que representa el elemento generado</returns>
        public override XmlNode Generate( XmlNode parent )
        {
            // The cell node is created first, even when every part is null, and each part then
            // writes itself as a child of it.
            XmlNode _node = base.Generate( parent );

            // The order of these checks fixes the child order in the output. Moving one block
            // changes where that border appears inside the cell element.
            // The tcPr schema takes them as left, right, top, bottom.
            if( _LeftBorder != null )
                _LeftBorder.Generate( _node );

            if( _RightBorder != null )
                _RightBorder.Generate( _node );

            if( _TopBorder != null )
                _TopBorder.Generate( _node );

            if( _BottomBorder != null )
                _BottomBorder.Generate( _node );

            // The fill always follows the four borders in the output.
            if( _SFill != null )
                _SFill.Generate( _node );

            return _node;
        }
    }
}
