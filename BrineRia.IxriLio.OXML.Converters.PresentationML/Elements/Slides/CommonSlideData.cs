/*
 * Builds the p:cSld element of a slide: an optional name attribute, then the background, then the
 * shape tree, in that order. The shape tree is created with the object and cannot be replaced,
 * only filled. The background has no default and must be assigned before Generate.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    #region CommonSlideDataList
    public class CommonSlideData : Element
    {
        #region Constructors
        public CommonSlideData()
            : base("p:cSld")
        {

        }

        public CommonSlideData(string slideName)
            : this()
        {

            _Name = slideName;
        }
        #endregion
        #region Members
        private string _Name;
        private SlideBackground _Background;
        private ShapeTree _Shapes = new ShapeTree();
        #endregion
        #region Properties

        #region Name
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        #endregion
        #region Shapes
        public ShapeTree Shapes
        {

            get { return _Shapes; }
        }
        #endregion

        #region Background
        public SlideBackground Background
        {
            get { return _Background; }
            set { _Background = value; }
        }
        #endregion

        #endregion
        #region Methods

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode commonSlideDataNode = base.Generate(parent);
            // A null name and an empty name both leave the name attribute out.
            if (!String.IsNullOrEmpty(_Name))
            {
                XmlUtility.AddAttributeToNode(commonSlideDataNode, "name", _Name);
            }
            // Called without a null check, so a missing background throws here;
            // PresentationMLNormalSlide supplies one before it generates.
            _Background.Generate(commonSlideDataNode);
            _Shapes.Generate(commonSlideDataNode);
            return commonSlideDataNode;
        }

        #endregion
    }
    #endregion

}
