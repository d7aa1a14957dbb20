/*
 * Writes default paragraph formatting as an element whose attributes appear only for values that
 * were set, followed by optional default run properties. Each value lives in a nullable field, so
 * leaving a property untouched omits its attribute instead of writing a zero or false.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Presentation
{
    public class DefaultParagraphStyle : Element
    {
        /// <summary>
        /// A null field means not set. The public getters cast straight to the value type, so
        /// reading a property that was never assigned throws InvalidOperationException.
        /// </summary>
        private TextAlignmentTypes? _Alignment;
        private long? _Indent;
        private long? _LeftMargin;
        private long? _RightMargin;
        private bool? _Rtl;
        private int? _Level;

        private DefaultTextRunProperties _RunProperties;

        public DefaultParagraphStyle()
            : base("a:defPPr")
        {
        }

        /// <summary>
        /// Lets the same attribute set be written under a different element name chosen by the
        /// caller.
        /// </summary>
        public DefaultParagraphStyle(string tag)
            : base(tag)
        {
        }

        public TextAlignmentTypes Alignment
        {
            get { return (TextAlignmentTypes)_Alignment; }
            set { _Alignment = value; }
        }
        public long Indent
        {
            get { return (long)_Indent; }
            set { _Indent = value; }
        }

        public long LeftMargin
        {
            get { return (long)_LeftMargin; }
            set { _LeftMargin = value; }
        }

        public long RightMargin
        {
            get { return (long)_RightMargin; }
            set { _RightMargin = value; }
        }

        public bool Rtl
        {
            get { return (bool)_Rtl; }
            set { _Rtl = value; }
        }

        public DefaultTextRunProperties RunProperties
        {
            get { return _RunProperties; }
            set { _RunProperties = value; }
        }

	    public int Level
        {
            get { return (int)_Level; }
            set { _Level = value; }
        }

        /// <summary>
        /// Método que permite generar el XML que representa el elemento en un documento
        /// </summary>
        /// <param name="parent">Nodo al que está referido el elemento que se está generando</param>
        /// <returns>El nodo XML que corresponde al modelo XML que representa el elemento generado</returns>
        public override XmlNode Generate( XmlNode parent )
        {
            XmlNode _node = base.Generate( parent );

            // Each value is written with its ToString, so an enum becomes its member name and a
            // number its plain decimal form; for example, Indent = -342900 gives indent="-342900".
            // rtl is lower-cased to a valid xsd:boolean.
            if( _Alignment != null )
                XmlUtility.AddAttributeToNode( _node, "algn", _Alignment.ToString() );

            if( _Indent != null )
                XmlUtility.AddAttributeToNode( _node, "indent", _Indent.ToString() );

            if( _LeftMargin != null )
                XmlUtility.AddAttributeToNode( _node, "marL", _LeftMargin.ToString() );

            if( _RightMargin != null )
                XmlUtility.AddAttributeToNode( _node, "marR", _RightMargin.ToString() );

            if( _Rtl != null )
                XmlUtility.AddAttributeToNode( _node, "rtl", _Rtl.ToString().ToLower() );

            // HasValue is equivalent to the null checks above. lvl is written for any value that
            // was set, including 0.
            if( _Level.HasValue )
                XmlUtility.AddAttributeToNode( _node, "lvl", _Level.ToString() );

            // Run properties become a child node, written after all attributes are in place.
            if( _RunProperties != null )
                _RunProperties.Generate( _node );

            return _node ;
        }
    }
}
