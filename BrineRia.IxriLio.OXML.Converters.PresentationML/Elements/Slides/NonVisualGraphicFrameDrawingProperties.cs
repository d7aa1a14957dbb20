/*
 * Writes a p:cNvGraphicFramePr element that always contains the frame locks child.
 */
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class NonVisualGraphicFrameDrawingProperties : Element
    {
        #region Constructors
        public NonVisualGraphicFrameDrawingProperties()
            : base("p:cNvGraphicFramePr")
        {

        }
        #endregion
        #region Members
        /// <summary>
        /// Starts as a fresh GraphicFrameLocks. Generate uses it without a null check, so assigning
        /// null makes Generate throw NullReferenceException.
        /// </summary>
        private GraphicFrameLocks _FrameLocks = new GraphicFrameLocks();
        #endregion
        #region Properties

        #region FrameLocks
        public GraphicFrameLocks FrameLocks
        {
            get { return _FrameLocks; }
            set { _FrameLocks = value; }
        }
        #endregion

        #endregion
        #region Methods

        public override XmlNode Generate(System.Xml.XmlNode parent)
        {
            XmlNode cNvGraphicFramePrNode = base.Generate(parent);
            _FrameLocks.Generate(cNvGraphicFramePrNode);

            return cNvGraphicFramePrNode;
        }
        #endregion
    }

}
