/*
 * Emits a w:drawing element that can sit inside a run (it implements IRunContent) and wraps an
 * optional inline drawing. Generate creates the element under the parent, then lets the
 * InlineDrawing write itself inside it.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class Drawing : Element, IRunContent
    {
        private InlineDrawing _InlineDrawing;

        #region Constructor
        public Drawing()
            : base("w:drawing")
        { }

        #endregion

        #region Properties
        public InlineDrawing InlineDrawing
        {
            get { return _InlineDrawing; }
            set { _InlineDrawing = value; }
        }
        #endregion


        public override XmlNode Generate(XmlNode parent)
        {
            // With no InlineDrawing the w:drawing element is still emitted, just empty.
            XmlNode node = base.Generate(parent);

            if (_InlineDrawing != null)
            {
                _InlineDrawing.Generate(node);
            }
            return node;
        }
    }
}
