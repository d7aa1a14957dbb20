/*
 * Holds the body-level text settings of a text box and writes them as an a:bodyPr element. Text
 * direction and anchor are always written as attributes. Insets are written only when assigned.
 * Column count and column direction are written only when there is more than one column. Autofit
 * behavior is added as child elements: a shape autofit element when AutoResizeToFitText is true,
 * followed by the normal autofit object when one is set.
 */
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Elements;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    #region BodyProperties class
    /// <summary>
    /// Description of the body properties element.
    /// </summary>
    /// <remarks>
    /// This element specifies the body-level text properties for the text 
    /// body within a given text box shape. These properties act as the root 
    /// level text formatting properties. This element also stores the default 
    /// set of tab stops that are applied to the text in this text body. 
    /// </remarks>    
    public class BodyProperties : Element
    {
        #region Variables
        /// <summary>
        /// Has no initializer, so the enum's default member is written as the anchor unless a value
        /// is assigned.
        /// </summary>
        private TextAnchoringType _Anchor;
        /// <summary>
        /// Written only when ColumnsNumber is above 1.
        /// </summary>
        private bool _RightToLeftColumnsDirection;

        /// <summary>
        /// Defaults to horz, so vert is written as horz when nothing is assigned.
        /// </summary>
        private VerticalTextType _TextDirection = VerticalTextType.horz;
        /// <summary>
        /// Starts at 1, which emits neither numCol nor rtlCol.
        /// </summary>
        private int _ColumnsNumber = 1;
        /// <summary>
        /// Null and false both mean no shape autofit child; the public getter reports null as
        /// false.
        /// </summary>
        private bool? _AutoResizeToFitText;
        /// <summary>
        /// Written as a child element through its own Generate, not as an attribute.
        /// </summary>
        private NormAutoFit _NormAutoFit;
        /// <summary>
        /// The insets are nullable so that an unset side emits no attribute. Their getters throw
        /// InvalidOperationException when read before being set.
        /// </summary>
        private long? _BottomInset;
        private long? _LeftInset;
        private long? _RightInset;
        private long? _TopInset;
        #endregion

        #region Properties
        /// <summary>
        /// Gets/Sets the direction of the text in the specified text bodz.
        /// </summary>
        /// <remarks>
        /// Default is the horizontal text.
        /// </remarks>
        public VerticalTextType TextDirection
        {
            get { return _TextDirection; }
            set { _TextDirection = value; }
        }
        /// <summary>
        /// Gets/Sets vertical text anchor type of the content to anchor.
        /// </summary>
        /// <remarks>
        /// This attribute specifies the type of alignment that is to be used 
        /// on the contents of this body. This alignment is what controls where 
        /// text is anchored within a shape on a slide.
        /// Note that this vertical anchoring level only applies if and only if 
        /// autofit is _NOT_ specified for a text body. If autofit is specified, 
        /// alignment is automatically calculated in regards to the autofit 
        /// parameters.
        /// The default anchor type is top-down.
        /// </remarks>
        public TextAnchoringType Anchor
        {
            get { return _Anchor; }
            set { _Anchor = value; }
        }

        /// <summary>
        /// Gets/Sets the number of text columns to use within
        /// this text body.
        /// </summary>
        /// <remarks>
        /// This attribute determines the number of columns that should be used to display the text 
        /// contents within this body. For example, a body of text with a column count of 3 would have 
        /// its text laid out in 3 columns.
        /// 
        /// The columns are laid out horizontally across the text body within the bounds of the 
        /// shape parent element. The size of the columns is calculated by taking two factors 
        /// into account. First is the value specified by the space between columns element which details 
        /// the amount of space that should be inserted between columns, and second is the actual width 
        /// of the overall shape.
        /// </remarks>
        public int ColumnsNumber
        {
            // Values of 1 or less are stored but produce no column attributes.
            get { return _ColumnsNumber; }
            set { _ColumnsNumber = value; }
        }

        /// <summary>
        /// Gets/Sets the text direction in the columns (if more than 1)
        /// </summary>
        public bool RightToLeftColumnsDirection
        {
            // Has no effect on the output unless ColumnsNumber is above 1.
            get { return _RightToLeftColumnsDirection; }
            set { _RightToLeftColumnsDirection = value; }
        }

        /// <summary>
        /// Gets/Sets a value indicating whether the parent shape should be 
        /// resized to fit to the text within after normal autofit.
        /// </summary>
        /// <remarks>
        /// This element specifies that a shape should be auto sized if the 
        /// text within it overflows. When the text within this shape overflows 
        /// when displayed, then it shall be resized via an animated ‘grow’ 
        /// until the text fits within the corresponding displayed bounds. 
        ///
        /// If the shape cannot grow vertically anymore (perhaps it cannot increase 
        /// in vertical length anymore without meeting the bottom of the slide) and 
        /// text still overflows (it has run past 100% scale on the slide – there 
        /// is no space left to write in), the text shall scale to allow for continued text entry
        /// </remarks>
        public bool AutoResizeToFitText
        {
            // Comparing the nullable to true returns false for null, so this getter never throws,
            // unlike the inset getters.
            get { return _AutoResizeToFitText == true; }
            set { _AutoResizeToFitText = value; }
        }

        /// <summary>
        /// Gets/Sets value representing normal autofit formatting definition for this shape. 
        /// </summary>
        /// <remarks>
        /// This element specifies that text within a given text body should be normally auto fit. 
        /// Normally auto fit is nearly identical to the auto fit setting with a shape boundary in that the 
        /// text within the specified shape should grow or shrink to fit the text within the text body. 
        /// When text is placed within a given normal auto fit shape, that shape should grow in height, width 
        /// or both in order to appropriately fit the text.
        /// 
        /// The distinction that normal auto fit does incur is that instead of just resizing itself 
        /// to fit the contents to the text, it will first resize the contents (text) to fit within the 
        /// shape's bounds before increasing the height, width, or both.
        /// </remarks>
        public NormAutoFit NormAutoFit
        {
            // Null means no normal autofit child; assign an instance to have it written.
            get { return _NormAutoFit; }
            set { _NormAutoFit = value; }
        }
        /// <summary>
        /// Gets/Sets the inset to be used at the bottom of the bounding box within the text body.
        /// </summary>
        /// <remarks>
        /// This attribute specifies the inset that is to be used on the bottom edge of this text body.
        /// The text in this text body should be organized using the ‘Inset’ as the lower boundary within 
        /// which the text should be vertically anchored. The inset value is in EMUs (English Metric Units).
        /// </remarks>
        public long BottomInset
        {
            get { return _BottomInset.Value; }
            set { _BottomInset = value; }
        }

        /// <summary>
        /// Gets/sets the inset to be used at the left of the bounding box within the text body.
        /// </summary>
        /// <remarks>
        /// This attribute specifies the inset that is to be used on the left edge of this text body. The 
        /// text in this text body should be organized using the ‘Inset’ as the bounding boundary within 
        /// which the text should be horizontally anchored. The inset value is in EMUs (English Metric Units).
        /// </remarks>
        public long LeftInset
        {
            get { return _LeftInset.Value; }
            set { _LeftInset = value; }
        }

        /// <summary>
        /// Gets/Sets the inset to be used at the right of the bounding box within the text body.
        /// </summary>
        /// <remarks>
        /// This attribute specifies the inset that is to be used on the right edge of this text body. 
        /// The text in this text body should be organized using the ‘Inset’ as the upper boundary 
        /// within which the text should be vertically anchored. The inset value is in EMUs (English Metric Units).
        /// </remarks>
        public long RightInset
        {
            get { return _RightInset.Value; }
            set { _RightInset = value; }
        }
        /// <summary>
        /// Gets/Sets The inset to be used at the top of the bounding box within the text body 
        /// </summary>
        /// <remarks>
        /// This attribute specifies the inset that is to be used on the top edge of this text body. 
        /// The text in this text body should be organized using the ‘Inset’ as the boundary within 
        /// which the text should be vertically anchored. The inset value is in EMUs (English Metric Units).
        /// </remarks>
        public long TopInset
        {
            get { return _TopInset.Value; }
            set { _TopInset = value; }
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Only sets the tag; every other setting keeps its field default.
        /// </summary>
        public BodyProperties()
            : base("a:bodyPr")
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Generates the xml representation of this list of body properties
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // generate the main node
            XmlNode mainNode = base.Generate(parent);
            // generate childs

            #region Attributes of Node
            XmlUtility.AddAttributeToNode
                (mainNode, "vert", _TextDirection.ToString());
            // Insets are written as stored, with no unit conversion, so LeftInset 91440 is written
            // as lIns 91440. The doc comments give the unit as EMUs, so callers must already
            // supply EMUs, unlike Extents, which converts from twips. The attributes are written
            // in the order left, top, right, bottom.
            if (_LeftInset != null)
                XmlUtility.AddAttributeToNode(mainNode, "lIns", _LeftInset.ToString());
            if (_TopInset != null)
                XmlUtility.AddAttributeToNode(mainNode, "tIns", _TopInset.ToString());
            if (_RightInset != null)
                XmlUtility.AddAttributeToNode(mainNode, "rIns", _RightInset.ToString());
            if (_BottomInset != null)
                XmlUtility.AddAttributeToNode(mainNode, "bIns", _BottomInset.ToString());
            // The anchor is always written, using the enum member name.
            XmlUtility.AddAttributeToNode
                (mainNode, "anchor", _Anchor.ToString());
            // A count of 1, 0 or a negative number writes nothing, so numCol appears only for
            // multi-column text. For example, ColumnsNumber 3 with RightToLeftColumnsDirection
            // true writes numCol 3 and rtlCol 1.
            if (_ColumnsNumber > 1)
            {
                XmlUtility.AddAttributeToNode(mainNode, "numCol", _ColumnsNumber.ToString());
                // The direction is written as 1 or 0, not as true or false text.
                XmlUtility.AddAttributeToNode(mainNode, "rtlCol", (_RightToLeftColumnsDirection ? "1" : "0"));
            }
            #endregion

            // The two auto fit elements

            #region Autofit
            // shape autofit
            if (_AutoResizeToFitText != null && _AutoResizeToFitText.Value)
            {
                // The shape autofit child is created anew on each call, based only on the flag,
                // and no settings of its own are set here.
                ShapeAutoFit shapeAutoFit = new ShapeAutoFit();
                shapeAutoFit.Generate(mainNode);
            }

            // normal autofit
            if (_NormAutoFit != null)
            {
                // Written after the shape autofit child, so if both are set, both appear with the
                // shape autofit first.
                _NormAutoFit.Generate(mainNode);
            }
            #endregion

            // Returns the a:bodyPr element with its attributes and any autofit children attached.
            return mainNode;
        }
        #endregion

    }
    #endregion

}
