/*
 * Declares the a:fillRect element, which has only its tag and adds nothing of its own.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing
{
    #region Fill Rectngle class
    public class FillRectangle : Element
    {
        public FillRectangle() : base("a:fillRect")
        {
        }
    }
    #endregion
}
