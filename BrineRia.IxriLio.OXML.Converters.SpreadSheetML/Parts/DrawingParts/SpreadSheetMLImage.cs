namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.DrawingParts
{
    using System;
    using System.IO;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

    /// <summary>
    /// A picture of a drawing, given as the bytes of an image file and its type ("png", "jpeg"...).
    /// The bytes are copied into /xl/media/imageN.type unchanged. Add it to the drawing's
    /// DrawingParts and refer to it by RelationId in the picture's BlipFill.
    /// </summary>
    public class SpreadSheetMLImage : SpreadSheetMLDrawingPart
    {
        private byte[] _fileByteArray;

        public SpreadSheetMLImage(byte[] imageArray, string imageType)
        {
            _fileByteArray = imageArray;
            _Id = PackageUtility.GenerateImageID().ToString();
            _uri = new Uri("/xl/media/image" + _Id + "." + imageType, UriKind.Relative);
            _ContentType = "image/" + imageType;
            _RelationType = Constants.Namespaces.ImageRelationshipNamespace;
        }

        protected override void AddPartToPackage()
        {
            using (Stream stream = physicalPart.GetStream())
            {
                stream.Write(_fileByteArray, 0, _fileByteArray.Length);
            }
        }
    }
}
