/*
 * Writes the p:cNvPr element that gives a drawing object its numeric id and its name; both
 * attributes are written on every call, and the name defaults to an empty string.
 */
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing
{
    public class NonVisualDrawingProperties : Element
    {
        #region Fields

        /// <summary>
        /// The id is drawn from PackageUtility when the object is created, before any constructor
        /// body runs, so even an id that is later replaced through the setter has already used up a
        /// value.
        /// </summary>
        int _Id = PackageUtility.GenerateNonVisualDrawingPropertiesId();
        string _Name = "";

        #endregion
        #region Contructors
        public NonVisualDrawingProperties()
            : base("p:cNvPr")
        {

        }

        public NonVisualDrawingProperties(string shapeName)
            : this()
        {
            _Name = shapeName;
        }

        #endregion

        #region Properties

        #region visualDrawingId

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        #endregion
        #region shapeName
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        #endregion

        #endregion

        #region Methods

        public override XmlNode Generate(System.Xml.XmlNode parent)
        {
            XmlNode node = base.Generate(parent);

            XmlUtility.AddAttributeToNode(node, "id", _Id.ToString());
            XmlUtility.AddAttributeToNode(node, "name", _Name);

            return node;
        }
        #endregion
    }
}
