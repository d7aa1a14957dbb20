/*
 * Writes a p:style element that points a shape at styles through up to four references: line,
 * fill, effect and font. Each reference is optional and starts unset. Generate writes whichever
 * references are present inside the style element.
 */
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class ShapeStyle : Element
    {
        #region Private Fields

        LineReference _LineReference;
        FillReference _FillReference;
        EffectReference _EffectReference;
        FontReference _FontReference;

        #endregion

        #region Public Constructors

        public ShapeStyle() : base("p:style") { }
        #endregion

        #region Public Properties

        public LineReference LineReference
        {
            get { return _LineReference; }
            set { _LineReference = value; }
        }
        public FillReference FillReference
        {
            get { return _FillReference; }
            set { _FillReference = value; }
        }
        public EffectReference EffectReference
        {
            get { return _EffectReference; }
            set { _EffectReference = value; }
        }
        public FontReference FontReference
        {
            get { return _FontReference; }
            set { _FontReference = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// To generate the DOM of the Shape Style
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode thisNode = base.Generate(parent);

            // References are written in the order line, fill, effect, font, whatever order they
            // were assigned in, and a null one is simply left out.
            if (_LineReference != null)
            {
                _LineReference.Generate(thisNode);
            }
            
            if (_FillReference != null)
            {
                _FillReference.Generate(thisNode);
            }

            if (_EffectReference != null)
            {
                _EffectReference.Generate(thisNode);
            }

            if (_FontReference != null)
            {
                _FontReference.Generate(thisNode);
            }
            // With no reference set, the result is an empty p:style element.
            return thisNode;
        }

        #endregion
    }
}
