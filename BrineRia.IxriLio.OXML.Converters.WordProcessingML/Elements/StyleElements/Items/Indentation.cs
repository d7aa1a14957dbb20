/*
 * Builds a w:ind element from four optional indents. Each attribute appears only when its value
 * was set, and the element is omitted if none is set.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using System.Globalization;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public class Indentation : Element
    {
        /// <summary>
        /// Reading any of the four indent properties before it is set throws
        /// InvalidOperationException.
        /// </summary>
        public long RightIndent
        {
            get
            {
                return rightIndent.Value;
            }
            set
            {
                rightIndent = value;
            }
        }
        public long LeftIndent
        {
            get
            {
                return leftIndent.Value;
            }
            set
            {
                leftIndent = value;
            }
        }
        public long FirstLineIndent
        {
            get
            {
                return firstLineIndent.Value;
            }
            set
            {
                firstLineIndent = value;
            }
        }
        public int Hanging
        {
            get
            {
                return _Hanging.Value;
            }
            set
            {
                _Hanging = value;
            }
        }

        public Indentation()
            : base("w:ind")
        {
        }
        /// <summary>
        /// Null in any of these fields means unset.
        /// </summary>
        private long? rightIndent;
        private long? leftIndent;
        private long? firstLineIndent;
        private int? _Hanging;

        /// <summary>
        /// Sets only the left indent, so new Indentation(720) generates w:ind with just
        /// w:left="720".
        /// </summary>
        public Indentation(long left)
            : this()
        {
            this.leftIndent = left;
        }

        /// <summary>
        /// Returns null when all four fields are null. Attributes are added in the order right,
        /// left, firstLine, hanging, each formatted with the invariant culture, so negative values
        /// such as -360 keep a plain minus sign.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode xnParagraph = null;


            if (rightIndent != null || leftIndent != null || firstLineIndent != null || _Hanging != null)
            {
                xnParagraph = base.Generate(parent);

                if (rightIndent != null)
                    XmlUtility.AddAttributeToNode(xnParagraph, "w:right", rightIndent.Value.ToString(CultureInfo.InvariantCulture));

                if (leftIndent != null)
                    XmlUtility.AddAttributeToNode(xnParagraph, "w:left", leftIndent.Value.ToString(CultureInfo.InvariantCulture));

                if (firstLineIndent != null)
                    XmlUtility.AddAttributeToNode(xnParagraph, "w:firstLine", firstLineIndent.Value.ToString(CultureInfo.InvariantCulture));
                // Hanging is an int while the other indents are long. It is read through the
                // property, which cannot throw here because the null check comes first.
                if (_Hanging != null)
                    XmlUtility.AddAttributeToNode(xnParagraph, "w:hanging", Hanging.ToString(CultureInfo.InvariantCulture));

            }

            return xnParagraph;
        }
    }
}
