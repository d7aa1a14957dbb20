using System;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    /// <summary>
    /// Cell Properties 
    /// </summary>
   public class CellProperties : Element
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CellProperties"/> class.
        /// </summary>
        public CellProperties()
            : base("w:tcPr")
        {
        }
        private GridSpan _span;

        /// <summary>
        /// Gets or sets the span.
        /// </summary>
        /// <value>The span.</value>
        public GridSpan Span
        {
            get
            {
                return _span;
            }
            set
            {
                _span = value;
            }
        }

        private CellWrap _wrap;

        /// <summary>
        /// Gets or sets the wrao text within cell.
        /// </summary>
        /// <value>The noWrap.</value>
        public CellWrap Wrap
        {
            get
            {
                return _wrap;
            }
            set
            {
                _wrap = value;
            }
        }

        /// <summary>
        /// Property for borders.
        /// </summary>
       private CellBorders _borders;
        public CellBorders Borders
        {
            get { return _borders; }
            set { _borders = value; }
        }

        /// <summary>
       /// Property for fitting text to cell.
        /// </summary>
        private CellFitText _fitText;
        public CellFitText FitText
        {
            get { return _fitText; }
            set { _fitText = value; }
        }

        /// <summary>
        /// Every property starts null and is omitted from tcPr while null; setting one back to null
        /// drops it from the next generation.
        /// </summary>
        private CellWidth _width;

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>The width.</value>
        public CellWidth Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        /// <summary>
        /// Cell text direction
        /// </summary>
        private TextFlowDirection _cellTextDirection;

        /// <summary>
        /// Gets or sets the text direction.
        /// </summary>
        /// <value>The cell's text direction.</value>
        public TextFlowDirection CellTextDirection
        {
            get
            {
                return _cellTextDirection;
            }
            set
            {
                _cellTextDirection = value;
            }
        }


        /// <summary>
        /// Property for vertiacal alignment within cell.
        /// </summary>
        private CellVerticalAlignment _vAlignment;
        public CellVerticalAlignment VAlignment 
        {
            get { return _vAlignment; }
            set { _vAlignment = value; }
        }

        /// <summary>
        /// Property for vertiacal merging within cell.
        /// </summary>
        private VerticalMerge _vMerge;
        public VerticalMerge VMerge
        {
            get { return _vMerge; }
            set { _vMerge = value; }
        }

        /// <summary>
        /// Property for setting cell shading.
        /// </summary>
        private CellShading _shading;
        public CellShading Shading
        {
            get { return _shading; }
            set { _shading = value; }
        }



        /// <summary>
        /// Process CellProperties
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>result xml node list</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode tcprNode = null;
            // tcPr is created only when at least one property is set. Otherwise nothing is
            // appended and null is returned, so a new instance writes nothing.
            if(this._span != null ||
               this._wrap != null ||
               this._borders !=null ||
               this._fitText != null ||
               this._width != null ||
               this._cellTextDirection != null ||
               this._vAlignment !=null ||
               this._vMerge != null ||
               this._shading != null)
            {
                //Create tcPr node conts
                tcprNode = base.Generate(parent);

                // These blocks follow the fixed sequence that tcPr children must appear in: width,
                // span, vertical merge, borders, shading, wrap, text direction, fit text, vertical
                // alignment. Reordering them can make the document fail schema validation.
                if (this._width != null)
                {
                    this._width.Generate(tcprNode);
                }
                //Add GridSpan
                if (this._span != null)
                {
                    this._span.Generate(tcprNode);
                }
                //Vertical Cell Merge.
                if (this._vMerge != null)
                {
                    this._vMerge.Generate(tcprNode);
                }
                if (this._borders != null)
                {
                    this._borders.Generate(tcprNode);
                }
                if (this._shading != null)
                {
                    this._shading.Generate(tcprNode);
                }
                if (this._wrap != null)
                {
                    this._wrap.Generate(tcprNode);
                }
                //Cell direction
                if (this._cellTextDirection != null)
                {
                    this._cellTextDirection.Generate(tcprNode);
                }
                if (this._fitText != null)
                {
                    this._fitText.Generate(tcprNode);
                }
                if (this._vAlignment != null)
                {
                    this._vAlignment.Generate(tcprNode);
                }

            }
            

            return tcprNode;
        }
    }
}
