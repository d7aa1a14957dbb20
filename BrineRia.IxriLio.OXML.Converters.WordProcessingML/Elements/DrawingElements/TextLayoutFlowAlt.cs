namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// String values for mso-layout-flow-alt. TextBoxCssStyle only writes Bottom2Top.
    /// </summary>
    public class TextLayoutFlowAlt
    {
        /// <summary>
        /// For Bottom to Top Text Flow.
        /// </summary>
        public const string Bottom2Top = "bottom-to-top";
        /// <summary>
        /// For Top to Bottom Text Flow.
        /// </summary>
        public const string Top2Bottom = "top-to-bottom";
    }
}
