using System;
using System.Collections.Generic;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// A border element with four sides. Equality looks only at the sides, never at Id.
    /// </summary>
    public class Border: Element, IEquatable<Border>
    {
        #region Fields (5) 

        private int? _Id;
        private BorderSkeleton _BorderTop = new BorderSkeleton("top");
        private BorderSkeleton _BorderBottom = new BorderSkeleton("bottom");
        private BorderSkeleton _BorderLeft = new BorderSkeleton("left");
        private BorderSkeleton _BorderRight = new BorderSkeleton("right");
        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="Border" /> class.
        /// </summary>
        public Border()
            : base("border")
        {

        }

        #endregion Constructors 

        #region Properties (6) 

        /// <summary>
        /// An assigned Id takes precedence. Otherwise the id is this border's position in the
        /// shared styles' Borders collection.
        /// </summary>
        public int Id
        {
            get
            {
                if (_Id.HasValue)
                {
                    return _Id.Value;
                }
                else
                {
                    // The lookup runs on every read, so the value follows later changes to that
                    // collection.
                    return SpreadSheetMLStyles.GetInstance().Borders.IndexOf(this);
                }
            }
            internal set
            {
                _Id = value;
            }
        }

        /// <summary>
        /// Gets or sets the border top.
        /// </summary>
        /// <value>The border top.</value>
        public BorderSkeleton BorderTop
        {
            get { return _BorderTop; }
            set { _BorderTop = value; }
        }

        /// <summary>
        /// Gets or sets the border bottom.
        /// </summary>
        /// <value>The border bottom.</value>
        public BorderSkeleton BorderBottom
        {
            get { return _BorderBottom; }
            set { _BorderBottom = value; }
        }

        /// <summary>
        /// Gets or sets the border left.
        /// </summary>
        /// <value>The border left.</value>
        public BorderSkeleton BorderLeft
        {
            get { return _BorderLeft; }
            set { _BorderLeft = value; }
        }

        /// <summary>
        /// Gets or sets the border right.
        /// </summary>
        /// <value>The border right.</value>
        public BorderSkeleton BorderRight
        {
            get { return _BorderRight; }
            set { _BorderRight = value; }
        }
        #endregion Properties 

        #region Methods (2) 

        // Public Methods (2) 

        /// <summary>
        /// Generates the XML node for Border element.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode _border = base.Generate(parent);
            // Sides are written left, right, top, bottom, which is the sequence the SpreadsheetML
            // border schema defines, so keep this order.
            _BorderLeft.Generate(_border);
            _BorderRight.Generate(_border);
            _BorderTop.Generate(_border);
            _BorderBottom.Generate(_border);
            return _border;
        }


        /// <summary>
        /// Determines whether the specified <see cref="Border" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="Border" /> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="Border" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="T:System.NullReferenceException">
        /// The <paramref name="other" /> parameter is null.
        /// </exception>
        public bool Equals(Border other)
        {
            // A side matches when both borders have it null or both compare equal; a side that is
            // null on only one border makes them differ. The four results are combined by
            // PackageUtility.GetListAND. A null other throws.
            List<bool> conditions = new List<bool>();
            conditions.Add((_BorderLeft == null || other._BorderLeft == null) ? _BorderLeft == null && other._BorderLeft == null : _BorderLeft.Equals(other._BorderLeft));
            conditions.Add((_BorderRight == null || other._BorderRight == null) ? _BorderRight == null && other._BorderRight == null : _BorderRight.Equals(other._BorderRight));
            conditions.Add((_BorderTop == null || other._BorderTop == null) ? _BorderTop == null && other._BorderTop == null : _BorderTop.Equals(other._BorderTop));
            conditions.Add((_BorderBottom == null || other._BorderBottom == null) ? _BorderBottom == null && other._BorderBottom == null : _BorderBottom.Equals(other._BorderBottom));
            return PackageUtility.GetListAND(conditions);
        }

        #endregion Methods 
    }
}
