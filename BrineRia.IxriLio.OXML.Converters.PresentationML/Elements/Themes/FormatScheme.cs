/*
 * Writes the theme's a:fmtScheme element: a name attribute followed by four style lists for fills,
 * lines, effects and background fills. The lists are created empty with the scheme and can be
 * replaced through the properties. Generate has each list write itself under the scheme element in
 * that fixed order.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class FormatScheme : Element
    {
        #region Private Fields

        /// <summary>
        /// Used as the name attribute unless replaced.
        /// </summary>
        string _Name = "Office";
        FillStyleList _FillStyleList = new FillStyleList();
        LineStyleList _LineStyleList = new LineStyleList();
        EffectStyleList _EffectStyleList = new EffectStyleList();
        BackgroundFillStyleList _BackgroundFillStyleList = new BackgroundFillStyleList();

        #endregion

        #region Public Constructors

        public FormatScheme() : base("a:fmtScheme") { }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the formatting name that is to be used for a given object
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Gets or sets the FillStyle Property that will be used for this format scheme
        /// </summary>
        public FillStyleList FillStyleList
        {
            get { return _FillStyleList; }
            set { _FillStyleList = value; }
        }

        /// <summary>
        /// Gets or sets the LineStyleList which defines the values that are to be used for the lines defined in the file
        /// </summary>
        public LineStyleList LineStyleList
        {
            get { return _LineStyleList; }
            set { _LineStyleList = value; }
        }

        /// <summary>
        /// Gets or sets the effect style list which contains effect style properties that are to be applied for a given object
        /// </summary>
        public EffectStyleList EffectStyleList
        {
            get { return _EffectStyleList; }
            set { _EffectStyleList = value; }
        }
        /// <summary>
        /// Gets or sets the background fill style that is to be used for the given object
        /// </summary>
        public BackgroundFillStyleList BackgroundFillStyleList
        {
            get { return _BackgroundFillStyleList; }
            set { _BackgroundFillStyleList = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// To tell the FormatScheme to generate the DOM of itself
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode thisNode = base.Generate(parent);

            XmlUtility.AddAttributeToNode(thisNode, "name", _Name);

            // None of the lists is checked for null, so setting any list property to null makes
            // Generate throw NullReferenceException.
            _FillStyleList.Generate(thisNode);
            _LineStyleList.Generate(thisNode);
            _EffectStyleList.Generate(thisNode);
            _BackgroundFillStyleList.Generate(thisNode);

            return thisNode;
        }

        #endregion
    }
}
