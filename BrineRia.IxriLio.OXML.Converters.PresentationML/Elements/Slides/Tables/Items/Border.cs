/*
 * Base for table border lines: holds optional width, stroke alignment, end cap and compound line
 * type, and writes them as attributes of an element whose tag the subclass supplies. Nothing is
 * written unless at least one value was assigned.
 */
using System;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Tables.Items
{
    public abstract class Border : Element
    {
        private long? _LineWidth;
        private AlignmentType? _StrokeAlignment;
        private EndLineCap? _LineEndingCapType;
        private CompoundLineType? _CompoundLine;
        #region Constructors

        public Border(string borderId) : base(borderId) { }

        #endregion

        #region Public Properties

        public long LineWidth
        {
            // Each getter throws InvalidOperationException when its value was never assigned.
            get { return _LineWidth.Value; }
            set { _LineWidth = value; }
        }
        public AlignmentType StrokeAlignment
        {
            get { return _StrokeAlignment.Value; }
            set { _StrokeAlignment = value; }
        }
        public EndLineCap LineEndingCapType
        {
            get { return _LineEndingCapType.Value; }
            set { _LineEndingCapType = value; }
        }
        public CompoundLineType CompoundLine
        {
            get { return _CompoundLine.Value; }
            set { _CompoundLine = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// To tell the BorderObject to generate the DOM model of itself
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode thisNode = null;

            // With no value assigned, no element is added and null is returned; for example,
            // setting only LineWidth = 12700 gives an element with just w="12700".
            if (_LineWidth != null || _StrokeAlignment != null || _LineEndingCapType != null || _CompoundLine != null)
            {
                thisNode = base.Generate(parent);

                if (_LineWidth != null)
                {
                    // Width is written as its plain decimal number with no unit conversion.
                    XmlUtility.AddAttributeToNode(thisNode, "w", _LineWidth.Value.ToString());
                }
                if (_StrokeAlignment != null)
                {
                    // Only the alignment name is lowercased; cap and cmpd use the enum names
                    // exactly as ToString returns them.
                    XmlUtility.AddAttributeToNode(thisNode, "algn", _StrokeAlignment.Value.ToString().ToLower());
                }
                if (_LineEndingCapType != null)
                {
                    XmlUtility.AddAttributeToNode(thisNode, "cap", _LineEndingCapType.Value.ToString());
                }
                if (_CompoundLine != null)
                {
                    XmlUtility.AddAttributeToNode(thisNode, "cmpd", _CompoundLine.Value.ToString());
                }
            }

            return thisNode;

        }

        #endregion
    }
}
