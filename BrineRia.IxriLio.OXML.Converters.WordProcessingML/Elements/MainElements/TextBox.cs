using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Class representing textBox
    /// </summary>
    public class TextBox : Element, IRunContent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextBox"/> class.
        /// </summary>
        public TextBox() : base("v:textbox")
        {
        }

        /// <summary>
        /// Assoscuated Shape
        /// </summary>
        public Shape AssociatedShape;

        /// <summary>
        /// Generates the associated shape, as a circle when the text is circle text.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        private XmlNode GenerateShape(XmlNode parent)
        {
            // This sets the vertical alignment on the associated shape's own style, so the change
            // remains after generation.
            if (IsCircleText())
            {
                AssociatedShape.Style.VerticalAlignment = TextBoxVerticalAlignment.center;
                return new ShapeCircle(AssociatedShape).Generate(parent);
            }
            return AssociatedShape.Generate(parent);
        }

        /// <summary>
        /// Determines whether [is circle text].
        /// </summary>
        /// <returns></returns>
        private bool IsCircleText()
        {
            // Only paragraphs directly in the text box content are searched. A single run whose
            // FormObj is CircleTextBegin makes the whole box circle text.
            for (int i = 0; i < this.TextBoxContent.Contents.Count; i++)
            {
                IContent content = this.TextBoxContent.Contents[i];
                if (content is Paragraph)
                {
                    Collection<TextRun> RunCollection = ((Paragraph)content).TextRuns;
                    foreach (TextRun Run in RunCollection)
                    {
                        if(Run.FormObj is CircleTextBegin)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Internal margins
        /// </summary>
        public Margins InternalMargins = null;

        /// <summary>
        /// TextBox content
        /// </summary>
        public TextBoxContent TextBoxContent = new TextBoxContent();

        public TextBoxCssStyle Style = new TextBoxCssStyle();

        /// <summary>
        /// Generate vml elements for textbox
        /// </summary>
        /// <param name="parent">Shape node</param>
        /// <returns>Xml Node for textbox</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // The textbox is placed inside the shape node, so with no parent or no shape nothing
            // is written and null is returned.
            if (parent == null || AssociatedShape == null)
            {
                return null;
            }
            XmlNode shape = GenerateShape(parent);
            if (shape == null)
            {
                return null;
            }

            XmlNode textBoxNode = base.Generate(shape);
            // The node returned by Style.Generate replaces textBoxNode, so the inset and the
            // content go onto that node.
            textBoxNode = Style.Generate(textBoxNode);
            if (this.InternalMargins != null)
            {
                string sInset = "";
                // A side equal to its default is left empty, its slot kept, so the values stay in
                // the order left, top, right, bottom: left and right default to 0.1 inch, top
                // and bottom to 0.05 inch. At 1440 twips per inch these are 144 and 72 twips. The
                // comparison is exact. Points are written with a decimal point whatever the culture.
                if (UnitConverterUtilityNumeric.TwipsToInches(this.InternalMargins.Left) != 0.1)
                {
                    sInset += UnitConverterUtilityNumeric.TwipsToPoints(InternalMargins.Left).ToString(CultureInfo.InvariantCulture) + "pt";
                }
                sInset += ", ";
                if (UnitConverterUtilityNumeric.TwipsToInches(this.InternalMargins.Top) != 0.05)
                {
                    sInset += UnitConverterUtilityNumeric.TwipsToPoints(InternalMargins.Top).ToString(CultureInfo.InvariantCulture) + "pt";
                }
                sInset += ", ";
                if (UnitConverterUtilityNumeric.TwipsToInches(this.InternalMargins.Right) != 0.1)
                {
                    sInset += UnitConverterUtilityNumeric.TwipsToPoints(InternalMargins.Right).ToString(CultureInfo.InvariantCulture) + "pt";
                }
                sInset += ", ";
                if (UnitConverterUtilityNumeric.TwipsToInches(this.InternalMargins.Bottom)!= 0.05)
                {
                    sInset += UnitConverterUtilityNumeric.TwipsToPoints(InternalMargins.Bottom).ToString(CultureInfo.InvariantCulture) + "pt";
                }
                // Empty slots at the end are dropped. When every side is at its default, the inset
                // attribute is left out.
                sInset = sInset.TrimEnd(',', ' ');
                if (!String.IsNullOrEmpty(sInset))
                {
                    XmlUtility.AddAttributeToNode(textBoxNode, "inset", sInset);
                }
            }
           
            // Content is generated last, after the style and inset are on the node.
            TextBoxContent.Generate(textBoxNode);
            return textBoxNode;
        }
    }
}
