/*
 * Wraps one WPF bitmap encoder picked at construction, collects rendered page frames in it, then
 * saves them all to one file. Callers add every frame before calling Write, and can get the output
 * path from CreateTempFile.
 */
using System.Windows.Media.Imaging;
using System.IO;

namespace XPSDocumentService
{
    /// <summary>
    /// Collects rendered pages and writes them to an image file.
    /// </summary>
    internal class ImageWriter
    {
        BitmapEncoder imageEncoder = null;
        public ImageWriter(ImageType ImageType)
        {
            switch (ImageType)
            {
                case ImageType.FILE_TIF:
                    imageEncoder = new TiffBitmapEncoder();
                    break;
                case ImageType.FILE_BMP:
                    imageEncoder = new BmpBitmapEncoder();
                    break;
                case ImageType.FILE_JPG:
                    imageEncoder = new JpegBitmapEncoder();
                    break;
                case ImageType.FILE_PNG:
                    imageEncoder = new PngBitmapEncoder();
                    break;
                // Any value outside the four enum members falls back to TIFF.
                default:
                    imageEncoder = new TiffBitmapEncoder();
                    break;
            }
        }

        public ImageWriter(BitmapEncoder encoder)
        {
            this.imageEncoder = encoder;
        }

        public string CreateTempFile()
        {
            // Path.GetTempFileName creates an empty file on disk and returns its path, so Write
            // later overwrites an existing file.
            return Path.GetTempFileName();
        }

        public virtual void AddPage(BitmapFrame imageFrame)
        {
            this.imageEncoder.Frames.Add(imageFrame);
        }

        public virtual void Write(string imageFilename)
        {
            // FileMode.Create truncates an existing file, such as the empty one from
            // CreateTempFile.
            FileStream fs = new FileStream(imageFilename, FileMode.Create, FileAccess.Write);
            this.imageEncoder.Save(fs);
            fs.Close();
        }
    }
}
