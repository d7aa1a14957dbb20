/*
 * Text directions; CellProperties writes the member name as vert and reports horz when unset.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
	public enum VerticalTextType
	{
		eaVert,
		wordArtVertRtl,
		horz,
		mongolianVert,
		vert,
		vert270
	}

}
