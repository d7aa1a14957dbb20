/*
 * A top border line, written as an Outline whose tag is replaced with a:lnT after the base
 * constructor runs.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class TopBorderLine : Outline
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the TopBorderLine class
        /// </summary>
        public TopBorderLine()
        {
            this._tagName = "a:lnT";
        }
        #endregion
    }
}
