/*
 * Placeholder kinds a slide shape can take, from body and chart to title; body is the zero member
 * and the default.
 */
namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public enum PlaceholderType
    {
        body,
        chart,
        clipArt,
        ctrTitle,
        dgm,
        dt,
        ftr,
        hdr,
        media,
        obj,
        pic,
        sldImg,
        sldNum,
        subTitle,
        tbl,
        title
    }
}
