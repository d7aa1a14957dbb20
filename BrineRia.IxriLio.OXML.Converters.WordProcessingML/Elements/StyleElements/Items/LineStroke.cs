/*
 * Writes a v:stroke element whose dashstyle and linestyle attributes are the enum member names of
 * the values that are set. Each style is optional; with neither set, no node is created and null
 * is returned.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    public class LineStroke : Element
    {
        #region Fields
        private StrokeDashStyle? dashStyle;
        private StrokeLineStyle? lineStyle;
        #endregion

        #region Constructors
        
        public LineStroke():base("v:stroke")
        {}
        /// <summary>
        /// Nullable parameters let a caller set just one style; a null leaves that attribute out.
        /// </summary>
        public LineStroke(StrokeDashStyle? dashStyle,StrokeLineStyle? lineStyle):
            base("v:stroke") { this.dashStyle = dashStyle;this.lineStyle = lineStyle; }
        #endregion

        #region Public Properties

        public StrokeDashStyle DashStyle
        {
            // Throws InvalidOperationException when the dash style was never set.
            get { return dashStyle.Value; }
            set { dashStyle = value; }
        }

        public StrokeLineStyle LineStyle
        {
            get { return lineStyle.Value; }
            set { lineStyle = value; }
        }

        #endregion

        #region  Overloaded/SubGenerate

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            if (dashStyle.HasValue || lineStyle.HasValue)
            {
                node = base.Generate(parent);

                if (dashStyle.HasValue)
                {
                    // The nullable is boxed as its enum value, so GetName returns the member name;
                    // a numeric value with no defined member would give null.
                    XmlUtility.AddAttributeToNode(node, "dashstyle", Enum.GetName(typeof(StrokeDashStyle), dashStyle));
                }

                if (lineStyle.HasValue)
                {
                    XmlUtility.AddAttributeToNode(node, "linestyle", Enum.GetName(typeof(StrokeLineStyle), lineStyle));
                }
            }

            return node;
        }

        #endregion

    }
}
