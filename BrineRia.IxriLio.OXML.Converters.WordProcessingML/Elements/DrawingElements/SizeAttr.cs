namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class SizeAttr
    {
        /// <summary>
        /// Defaults are absolute, relative to the page, 100 percent, and Value 0. Nothing checks
        /// the range of Value or RelationPercentage.
        /// </summary>
        bool _Absolute = true;
        RelativityType _RelatedTo = RelativityType.page;
        int _RelationPercentage = 100;
        int _Value;

        public int Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        ///  True means the Value is Pt
        /// </summary>
        public bool Absolute
        {
            get { return _Absolute; }
            set { _Absolute = value; }
        }

        /// <summary>
        /// If absolute, this to be ignored
        /// </summary>
        public RelativityType RelatedTo
        {
            get { return _RelatedTo; }
            set { _RelatedTo = value; }
        }

        /// <summary>
        /// If absolute, this to be ignored
        /// </summary>
        public int RelationPercentage
        {
            get { return _RelationPercentage; }
            set { _RelationPercentage = value; }
        }
    }
}
