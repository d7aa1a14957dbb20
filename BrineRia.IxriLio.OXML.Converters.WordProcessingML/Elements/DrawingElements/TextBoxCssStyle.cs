/*
 * Builds a CSS-like style attribute for a text box from its layout flow and text direction. It
 * sets the attribute on the parent node instead of creating a node of its own, and writes only
 * values that differ from the defaults.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class TextBoxCssStyle : Element
    {
        public string LayoutFlow
        {
            get { return _LayoutFlow; }
            set { _LayoutFlow = value; }
        }

        public string LayoutFlowAlt
        {
            get { return _LayoutFlowAlt; }
            set { _LayoutFlowAlt = value; }
        }

        public string TextDirection
        {
            get { return _TextDirection; }
            set { _TextDirection = value; }
        }

        /// <summary>
        /// Scratch buffer reused across calls; Generate clears it before building.
        /// </summary>
        StringBuilder Style = new StringBuilder();

        private string _LayoutFlow = "horizontal";
        private string _LayoutFlowAlt = "top-to-bottom";
        private string _TextDirection = "ltr";

        
        public TextBoxCssStyle()
            :base("style")
        { }

        public override XmlNode Generate(System.Xml.XmlNode parent)
        {
            // Each call builds the value afresh.
            Style.Clear();
            // Example: LayoutFlow vertical, LayoutFlowAlt bottom-to-top and TextDirection rtl give
            // layout-flow:vertical;mso-layout-flow-alt:bottom-to-top;direction:rtl once the
            // leading semicolon is trimmed.
            if (LayoutFlow != "horizontal")
            {
                Style.Append(";layout-flow:" + LayoutFlow);
                // The alternate flow is written only when it is bottom-to-top and the main flow is
                // not horizontal.
                if (LayoutFlowAlt == TextLayoutFlowAlt.Bottom2Top)
                {
                    Style.Append(";mso-layout-flow-alt:" + LayoutFlowAlt);
                }
            }

            if (TextDirection != "ltr")
            {
                Style.Append(";direction:" + TextDirection);
            }

            string StyleValue = Style.ToString();
            // With every default the string is empty and no attribute is added; parent is returned
            // in both cases.
            if (!string.IsNullOrEmpty(StyleValue))
            {
                XmlUtility.AddAttributeToNode(parent, "style", StyleValue.TrimStart(';'));
            }

            return parent;
        }
    }
}
