/*
 * Turns an image, given as a file path or as bytes, into a media part of the package and links it
 * from the current slide. Both constructors end up with a file on disk and an extension, from
 * which a numbered URI and an image content type are derived. CreatePart copies the file's bytes
 * into the part, deletes the file if it is the temporary one, then adds the relationship.
 */
using System;
using System.IO;
using System.IO.Packaging;

using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts
{
	/// <summary>
	/// Model for all slide images
	/// </summary>
	public class PresentationMLImage : PresentationMLSlidePart, IDisposable
	{
		/// <summary>
		/// Shared by all instances so each new image gets the next number; PackageUtility.ResetIds
		/// sets it back to 0.
		/// </summary>
		internal static int imageCount;
		private string _fileName;
		private bool _isTempFile;
		private string _fileExtension;
		private byte[] _fileByteArray;

		#region Constructors
		private void constructorLogic()
		{
			// Incremented before use, so the first image after a reset is image1. For example,
			// photo.png gives /ppt/media/image1.png with content type image/png.
			imageCount++;
			this._uri = new Uri("/ppt/media/image" + imageCount + "." + _fileExtension, 
				UriKind.Relative);
			this._ContentType = "image/" + _fileExtension;
			this._RelationType = Constants.Namespaces.ImageRelationshipNamespace;
		}

		/// <summary>
		/// Initialize by file
		/// </summary>
		/// <param name="fileName">Image file path</param>
		public PresentationMLImage(string fileName)
		{
			this._fileName = fileName;
			// Substring(1) drops the leading dot of the extension, so the path must have an
			// extension.
			this._fileExtension = System.IO.Path.GetExtension(fileName).Substring(1);
			constructorLogic();
		}

		/// <summary>
		/// Initialize by byte array
		/// </summary>
		/// <param name="imageArray">Image bytes</param>
		/// <param name="imageType">Image file extension</param>
		public PresentationMLImage(byte[] imageArray, string imageType)
		{
			// The bytes go to a temporary file so that both constructors share the file-based copy
			// in AddPartToPackage; the bytes are kept for when no temporary file could be written.
			_fileByteArray = imageArray;
			_fileName = PackageUtility.createTempFile(imageArray, imageType);
			_isTempFile = true;
			this._fileExtension = imageType;
			constructorLogic();
		}
		#endregion

		public override void Generate() { }

		public override void DisposePartElements()
		{
		}

		/// <summary>
		/// Create the PresentationMLImage Part
		/// </summary>
		public override void CreatePart()
		{
			if (!PresentationMLPackage.Current.PhysicalPackage.PartExists(_uri))
			{
				this.physicalPart = PresentationMLPackage.Current.PhysicalPackage.CreatePart(
					this._uri, this._ContentType);
			}
			else
			{
				// A part already at this URI is written through instead.
				this.physicalPart = PresentationMLPackage.Current.PhysicalPackage.GetPart(this._uri);
			}
			AddPartToPackage();
			CreatePartRelationship();
		}


		protected override void AddPartToPackage()
		{
			try
			{
				if (this._fileName != null)
				{
					// The file is deleted after its bytes are copied only when it is the temporary
					// file; a path given to the constructor is left in place.
					using Stream stream = this.physicalPart.GetStream();
					this._fileByteArray = System.IO.File.ReadAllBytes(this._fileName);
					stream.Write(_fileByteArray, 0, _fileByteArray.Length);
					if (_isTempFile) System.IO.File.Delete(this._fileName);
				}
				else
				{
					var tempImage = PackageUtility.createTempImage(_fileByteArray);

					using Stream stream = this.PhysicalPart.GetStream();
					this._fileByteArray = System.IO.File.ReadAllBytes(tempImage);
					stream.Write(_fileByteArray, 0, _fileByteArray.Length);
					System.IO.File.Delete(tempImage);
				}
			}
			catch (Exception)
			{
				// Any exception is rethrown, so CreatePart creates no relationship to a part
				// whose bytes were not written.
				throw;
			}
		}

		protected override void CreatePartRelationship()
		{
			// The c: prefix makes the package URIs absolute so MakeRelativeUri works; for a slide
			// at /ppt/slides/slide1.xml and /ppt/media/image1.png the target becomes
			// ../media/image1.png.
			var packageUri = new Uri("c:" + PresentationMLPresentation.GetInstance().CurrentSlide.uri);
			var itemUri = new Uri("c:" + uri);
			var relativeUri = packageUri.MakeRelativeUri(itemUri);

			PresentationMLPresentation.GetInstance().CurrentSlide.PhysicalPart.CreateRelationship(
				relativeUri, TargetMode.Internal, _RelationType, _RelationId);
		}

		/// <summary>
		/// The shared image count is reset by PackageUtility.ResetIds, not here, so disposing one
		/// image does not make the next image reuse a number.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
