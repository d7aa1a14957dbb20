using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts
{
    /// <summary>
    /// An image part of the document package.
    /// </summary>
    public class WordProcessingMLImage : WordProcessingMLDocumentPart
    {

        /// <summary>
        /// Keeps count of how many images are applied in every document;
        /// </summary>
        private static int imageCount = 0;

        /// <summary>
        /// Holds the Image File Name. Can be optional.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Holds the Image File Extension
        /// </summary>
        private string _fileExtension;

        /// <summary>
        /// Holds The Image File Byte Array.
        /// </summary>
        private byte[] _fileByteArray;

        /// <summary>
        /// True when the file is the temporary copy of the image bytes, which is deleted once
        /// written. A caller's own file is left in place.
        /// </summary>
        private bool _isTempFile;

        /// <summary>
        /// General Constructor Logic.
        /// </summary>
        private void constructorLogic()
        {
            // The counter is incremented before use, so the first image gets image1. It is static
            // and shared by all instances.
            imageCount++;

            // Only the number keeps part URIs apart. For example, a third image of type png
            // becomes /word/media/image3.png with content type image/png.
            protectedUri = new Uri("/word/media/image" + imageCount + "." + _fileExtension, UriKind.Relative);
            protectedContentType = "image/" + _fileExtension;
            protectedRelationType = BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants.Namespaces.ImageRelationshipNamespace;
        }

        /// <summary>
        /// Overloaded Constructor: Construction from a FileName.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public WordProcessingMLImage(string fileName)
        {
            _fileName = fileName;
            // The extension is taken without its dot. A file name with no extension yields an
            // empty string, and Substring(1) then throws.
            _fileExtension = Path.GetExtension(fileName).Substring(1);
            constructorLogic();
        }

        /// <summary>
        /// Overloaded Constructor: Construction from the image bytes and their type.
        /// </summary>
        public WordProcessingMLImage(byte[] imageArray, string imageType)
        {
            // The bytes are buffered on disk. createTempFile returns null if writing fails, and
            // the kept bytes are then written from memory.
            _fileByteArray = imageArray;
            _fileName = PackageUtility.createTempFile(imageArray, imageType);            
            _isTempFile = true;
            _fileExtension = imageType;
            constructorLogic();
        }

        /// <summary>
        /// General Functionality of the Class.
        /// All specific logic is defined in the approprriate method.
        /// </summary>
        public override void Generate()
        {
        }

        /// <summary>
        /// Writes the image data into the package part.
        /// </summary>
        protected override void AddPartToPackage()
        {
            protectedPhysicalPart = WordProcessingMLPackage.Current.PhysicalPackage.CreatePart(protectedUri, protectedContentType);
            try
            {
                if (_fileName != null)
                {
                    using (Stream streamToWrite = protectedPhysicalPart.GetStream())
                    {
                        _fileByteArray = File.ReadAllBytes(_fileName);

                        streamToWrite.Write(_fileByteArray, 0, _fileByteArray.Length);
                    }
                    // The temporary file is removed once its bytes are copied into the part, so
                    // this branch can succeed only once per instance. A caller's file is kept.
                    if (_isTempFile)
                    {
                        File.Delete(_fileName);
                    }
                }
                else
                {
                    // createTempImage may re-encode the bytes. It returns the path of the file it
                    // actually wrote.
                    string tempFileName = PackageUtility.createTempImage(_fileByteArray);

                    using (Stream streamToWrite = protectedPhysicalPart.GetStream())
                    {
                        _fileByteArray = File.ReadAllBytes(tempFileName);

                        streamToWrite.Write(_fileByteArray, 0, _fileByteArray.Length);
                    }
                    File.Delete(tempFileName);
                }
            }
            catch (Exception)
            {
                // The caller is told: a package must not be saved with an empty image part.
                throw;
            }
            return;
        }

        /// <summary>
        /// Dispose Elements.
        /// </summary>
        public override void DisposePartElements()
        {
            _fileByteArray = null;
        }
    }
}
