/*
 * Base of the slide parts. It behaves like its presentation-part base, but replaces the
 * relationship id with the result of a second call to GenerateDocumentRelId.
 */
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts
{
    abstract public class PresentationMLSlidePart : PresentationMLPresentationPart
    {
        #region Constructors

        protected PresentationMLSlidePart() : base()
        {
            _RelationId = PackageUtility.GenerateDocumentRelId();
        }
        #endregion 
   }
}
