/*
 * Declares an empty a:ahLst element whose output comes entirely from the base Element.
 */
namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class ShapeAdjustHandles : Element
    {
		#region Ctors
		public ShapeAdjustHandles():base("a:ahLst"){}
		#endregion
    }
}
