namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    using System.Xml;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

    /// <summary>
    /// Represents the two cell anchor element.
    /// </summary>
    public class TwoCellAnchor : Element
    {
        /// <summary>
        /// Gets or sets the EditAs.
        /// </summary>
        /// <value>The edit mode of the anchor.</value>
        public EditAs EditAS
        {
            // Throws InvalidOperationException if editAs was never set, because the cast unwraps a
            // null value.
            get { return (EditAs)_EditAS; }
            set { _EditAS = value; }
        }

        /// <summary>
        /// Gets or sets the starting anchor point.
        /// </summary>
        /// <value>The starting anchor point.</value>
        public AnchorPointBase StartingAnchorPoint
        {
            get { return _StartingAnchorPoint; }
            set { _StartingAnchorPoint = value; }
        }

        /// <summary>
        /// Gets or sets the ending anchor point.
        /// </summary>
        /// <value>The ending anchor point.</value>
        public AnchorPointBase EndingAnchorPoint
        {
            get { return _EndingAnchorPoint; }
            set { _EndingAnchorPoint = value; }
        }

        /// <summary>
        /// Gets or sets the picture drawing.
        /// </summary>
        /// <value>The picture drawing.</value>
        public PictureDrawing PictureDrawing
        {
            get { return _PictureDrawing; }
            set { _PictureDrawing = value; }
        }

        /// <summary>
        /// Gets or sets the client data.
        /// </summary>
        /// <value>The client data.</value>
        public ClientData ClientData
        {
            get { return _ClientData; }
            set { _ClientData = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TwoCellAnchor"/> class.
        /// </summary>
        public TwoCellAnchor()
            : base("xdr:twoCellAnchor")
        {
        }

        /// <summary>
        /// Generates the xml for this element.
        /// </summary>
        /// <returns></returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode nodeToReturn = null;

            // The element is written only if something is set. ClientData starts non-null, so this
            // holds unless ClientData is set to null.
            if (_EditAS != null || _StartingAnchorPoint != null || _EndingAnchorPoint != null || _PictureDrawing != null || _ClientData != null)
            {
                nodeToReturn = base.Generate(parent);

                if (_EditAS != null)
                {
                    // Written as the enum member's name.
                    XmlUtility.AddAttributeToNode(nodeToReturn, "editAs", _EditAS.ToString());
                }

                if (_StartingAnchorPoint != null)
                {
                    // One AnchorPointBase type serves both ends; the tag name set here decides
                    // whether it writes the from or the to point. The child order from, to,
                    // drawing, client data is the order the drawing schema requires.
                    _StartingAnchorPoint.TagName = "xdr:from";
                    _StartingAnchorPoint.Generate(nodeToReturn);
                }

                if (_EndingAnchorPoint != null)
                {
                    _EndingAnchorPoint.TagName = "xdr:to";
                    _EndingAnchorPoint.Generate(nodeToReturn);
                }

                if (_PictureDrawing != null)
                {
                    _PictureDrawing.Generate(nodeToReturn);
                }

                if (_ClientData != null)
                {
                    _ClientData.Generate(nodeToReturn);
                }
            }

            return nodeToReturn;
        }

        #region Private Fields

        private EditAs? _EditAS = null;

        private AnchorPointBase _StartingAnchorPoint;

        private AnchorPointBase _EndingAnchorPoint;

        private PictureDrawing _PictureDrawing;

        /// <summary>
        /// Starts non-null, so every anchor carries client data unless the property is set to null.
        /// </summary>
        private ClientData _ClientData = new ClientData();
        
        #endregion
    }
}
