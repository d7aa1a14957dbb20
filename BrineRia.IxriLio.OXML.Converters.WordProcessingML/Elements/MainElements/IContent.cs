namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Block content of a section, cell, header or footer: a paragraph or a table.
    /// </summary>
    public interface IContent : IElement
    {
    }

    /// <summary>
    /// Content written inside a run (w:r): text, drawing, text box.
    /// </summary>
    public interface IRunContent : IElement
    {
    }

    /// <summary>
    /// Content added as block content that is hosted in a run of a paragraph of its own, such as a
    /// break; a paragraph holding only such content counts as non-textual.
    /// </summary>
    public interface IPContent : IContent, IRunContent
    {
    }

    /// <summary>
    /// Element written as a sibling before or after a run (TextRun start and end properties).
    /// </summary>
    public interface ITextPropertyElement : IElement
    {
    }
}
