/*
 * Writes an a:xfrm element for a group of shapes that holds up to four children: the group's
 * offset and extents, then the child offset and child extents. The default constructor fills all
 * four with fresh objects. Any child set to null is skipped when generating, so callers can drop
 * parts of the transform by nulling them.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class GroupTwoDTransform : Element
    {
        #region Members

        private Offset _Offset;
        private Extents _ShapeExtents;
        private ChOffset _ChOffset;
        private ChExtents _ChExtents;

        #endregion

        #region Constructors

        public GroupTwoDTransform()
            : base("a:xfrm")
        {
            _Offset = new Offset();
            _ShapeExtents = new Extents();
            _ChOffset = new ChOffset();
            _ChExtents = new ChExtents();
        }

        /// <summary>
        /// this() runs first, so the four default objects are created and then replaced; passing
        /// null for one of them drops that child from the output.
        /// </summary>
        public GroupTwoDTransform(Offset offset, Extents extents, ChOffset chOffset, ChExtents chExtents)
            : this()
        {
            _Offset = offset;
            _ShapeExtents = extents;
            _ChOffset = chOffset;
            _ChExtents = chExtents;
        }

        #endregion

        #region Properties

        public Offset Offset
        {
            get { return _Offset; }
            set { _Offset = value; }
        }

        public Extents ShapeExtents
        {
            get { return _ShapeExtents; }
            set { _ShapeExtents = value; }
        }

        public ChOffset ChOffset
        {
            get { return _ChOffset; }
            set { _ChOffset = value; }
        }

        public ChExtents ChExtents
        {
            get { return _ChExtents; }
            set { _ChExtents = value; }
        }

        #endregion

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = base.Generate(parent);
            // Children are appended in the fixed order off, ext, chOff, chExt, the sequence the
            // group transform schema requires; reordering these blocks would reorder the XML.
            if (_Offset != null)
            {
                _Offset.Generate(node);
            }
            if (_ShapeExtents != null)
            {
                _ShapeExtents.Generate(node);
            }
            if (_ChOffset != null)
            {
                _ChOffset.Generate(node);
            }
            if (_ChExtents != null)
            {
                _ChExtents.Generate(node);
            }

            return node;
        }
    }
}
