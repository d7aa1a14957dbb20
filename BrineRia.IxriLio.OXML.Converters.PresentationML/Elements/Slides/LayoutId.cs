/*
 * Writes one p:sldLayoutId entry that points at a slide layout part, taking both its id and its
 * r:id from the referenced PresentationMLSlideLayout.
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class LayoutId : Element
    {
        #region Members
        private PresentationMLSlideLayout _AssociatedLayout;
        #endregion
        #region Properties

		#region AssociatedLayout
		public PresentationMLSlideLayout AssociatedLayout
		{
			get { return _AssociatedLayout;}
			set	{	_AssociatedLayout = value; }
		}
		#endregion

        #endregion
        #region Constructors
        public LayoutId()
            : base("p:sldLayoutId")
        {

        }
        public LayoutId(PresentationMLSlideLayout layout)
            : this()
        {
            _AssociatedLayout = layout;
        }
        #endregion

        public override System.Xml.XmlNode Generate(System.Xml.XmlNode parent)
        {

            // Without a layout, nothing is appended and null is returned.
            if (_AssociatedLayout == null)
            {
                return null;
            }

            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "id", _AssociatedLayout.Id);
            // The r:id is the layout's RelationId, the same id that PresentationMLNormalSlide uses
            // when it creates its relationship to a layout.
            XmlUtility.AddAttributeToNode(node, "r:id", _AssociatedLayout.RelationId);
            return node;
        }
    }

}
