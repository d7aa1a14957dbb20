using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;


namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Section page size, written as w:pgSz. Width and height are written as given, with no unit
    /// conversion. Each getter throws InvalidOperationException while its value is unset.
    /// </summary>
    public class PageSize : Element
    {
        private long? _width;
        private long? _height;
        private PageOrientationType? _pageOrientation;

        /// <summary>
        /// Gets or Sets the intended width of the pages contained in a document's section 
        /// using its parent SectionProperties.
        /// </summary>
        public long Width
        {
            get { return _width.Value; }
            set { _width = value; }
        }

        /// <summary>
        /// Gets or Sets the intended height of the pages contained in a document's section 
        /// using its parent SectionProperties.
        /// </summary>
        public long Height
        {
            get { return _height.Value;}
            set { _height = value;}
        }

        /// <summary>
        /// Gets or Sets the page paper orientation.
        /// </summary>
        public PageOrientationType PageOrientation
        {
            get { return  _pageOrientation.Value; }
            set { _pageOrientation = value;}
        }

        public PageSize()
            : base("w:pgSz")
        {

        }

        public PageSize(long width,long height, PageOrientationType type)
            : base("w:pgSz")
        {
            _width = width;
            _height = height;
            _pageOrientation = type;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode pageSizeNode = null;
            // No element is written, and null is returned, when nothing has been set.
            if (_width != null || _height != null || _pageOrientation != null)
            {
                pageSizeNode = base.Generate(parent);

                // Width and height are written only as a pair, so setting just one of them leaves
                // both out.
                if (_width != null && _height != null)
                {
                    XmlUtility.AddAttributeToNode(pageSizeNode, "w:w", _width.ToString());
                    XmlUtility.AddAttributeToNode(pageSizeNode, "w:h", _height.ToString());
                }
                if (_pageOrientation != null)
                {
                    // The enum member name is lowercased with the invariant culture, so a member
                    // named Landscape becomes "landscape" whatever the current culture.
                    XmlUtility.AddAttributeToNode(pageSizeNode, "w:orient", _pageOrientation.Value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            return pageSizeNode;
        }
    }
}
