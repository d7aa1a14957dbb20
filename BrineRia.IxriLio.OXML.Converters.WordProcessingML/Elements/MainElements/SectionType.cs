namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Specifies the section type for this section.
    /// </summary>
    public enum SectionType
    {
        /// <summary>
        /// Start the section on a new page.
        /// </summary>
        NewPage = 0,
        /// <summary>
        /// Start the section on a new column.
        /// </summary>
        NewColumn = 1,
        /// <summary>
        /// Start the section on the next odd page.
        /// </summary>
        OddPage = 4,
        /// <summary>
        /// Start the section on the next even page.
        /// </summary>
        EvenPage = 3,
        /// <summary>
        /// Start the section immediately (on the next page)
        /// <para>Note that this is the default.</para>
        /// </summary>
        Continuous = 2,
        /// <summary>
        /// Indicates a generic user-specified section start type (i.e. a section contained whitespace only).
        /// </summary>
        ContinuousFiller = 6
    }
}
