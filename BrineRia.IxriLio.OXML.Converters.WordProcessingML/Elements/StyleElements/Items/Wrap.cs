/*
 * Writes a w10:wrap element for a text box from the wrappingType field, which starts as
 * BehindText. Generate maps each mode to a wrap type (square, tight or topAndBottom) and, for
 * side-specific modes, a side (both, largest, left or right). It then passes both to
 * GenerateWrapElement, which appends the element and sets its attributes. Modes that produce no
 * element make Generate return null.
 */
using System;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Represents the wrapping used by a text box.
    /// </summary>
    public class Wrap : Element
    {

        /// <summary>
        /// Mode to use for the element.
        /// </summary>
        public WrappingMode wrappingType = WrappingMode.BehindText;

        public Wrap() : base("w10:wrap") {}

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            switch (wrappingType)
            {
                // SquareBothSideFiller is written exactly like SquareBothSide, so the two modes
                // give the same output.
                case WrappingMode.SquareBothSide:
                case WrappingMode.SquareBothSideFiller:
                    node = GenerateWrapElement(parent, WrappingType.square, ShapeWrappingSide.both);
                    break;
                case WrappingMode.SquareLargestSide:
                    node = GenerateWrapElement(parent, WrappingType.square, ShapeWrappingSide.largest);
                    break;
                case WrappingMode.SquareLeft:
                    node = GenerateWrapElement(parent, WrappingType.square, ShapeWrappingSide.left);
                    break;
                case WrappingMode.SquareRight:
                    node = GenerateWrapElement(parent, WrappingType.square, ShapeWrappingSide.right);
                    break;
                case WrappingMode.TightBothSide:
                    node = GenerateWrapElement(parent, WrappingType.tight, ShapeWrappingSide.both);
                    break;
                case WrappingMode.TightLargestSide:
                    node = GenerateWrapElement(parent, WrappingType.tight, ShapeWrappingSide.largest);
                    break;
                case WrappingMode.TightLeft:
                    node = GenerateWrapElement(parent, WrappingType.tight, ShapeWrappingSide.left);
                    break;
                case WrappingMode.TightRight:
                    node = GenerateWrapElement(parent, WrappingType.tight, ShapeWrappingSide.right);
                    break;
                // TopAndBottom and plain Square pass a null side, so no side attribute is written
                // for them.
                case WrappingMode.TopAndBottom:
                    node = GenerateWrapElement(parent, WrappingType.topAndBottom, null);
                    break;
                case WrappingMode.Square:
                    node = GenerateWrapElement(parent, WrappingType.square, null);
                    break;
                // None, Through and any mode without a case, such as the starting BehindText,
                // append nothing and leave node null.
                case WrappingMode.None:
                    break;
                case WrappingMode.Through:
                    break;
            }
            return node;
        }

        /// <summary>
        /// Generates the wrap element in parent XmlNode
        /// </summary>
        /// <param name="parent">Parent XmlNode</param>
        /// <param name="type">Type of wrap</param>
        /// <param name="side">Side of wrap</param>
        /// <returns>generated XmlNode</returns>
        private XmlNode GenerateWrapElement(XmlNode parent, WrappingType type, ShapeWrappingSide? side)
        {
            // The base call appends the w10:wrap node to parent before the attributes are set on
            // it.
            XmlNode node = base.Generate(parent);

            // Enum names are written as declared, with no lowercasing: WrappingType.topAndBottom
            // gives type="topAndBottom" and ShapeWrappingSide.both gives side="both".
            XmlUtility.AddAttributeToNode(node, "type", type.ToString());

            if (side != null)
            {
                XmlUtility.AddAttributeToNode(node, "side", side.Value.ToString());
            }

            return node;
        }
    }
}
