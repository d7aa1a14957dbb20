using System.Collections.Generic;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// Justify type of the tab.
    /// </summary>
    public enum TabJustifyType
    {
        /// <summary>
        /// Left justified
        /// </summary>
        left = 1,
        /// <summary>
        /// Right justified
        /// </summary>
        right = 3,
        /// <summary>
        /// Tab located at the center
        /// </summary>
        center = 2,
        /// <summary>
        /// List tab
        /// </summary>
        num = 5,
        /// <summary>
        /// Clears the tab stop
        /// </summary>
        clear = 6
    }
}
