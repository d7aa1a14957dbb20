using System;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.IO;
using System.Printing;
using System.Windows.Markup;


namespace XPSDocumentService
{
    /// <summary>
    /// Defined a service (IXPSDocumentService) that client can use to access an XPSDocument
    /// customization like getTotalPages, ExtractPage, ConvertTo
    /// </summary>
    public class XPSDocument : IXPSDocumentService
    {
        /// <summary>
        /// Constructor of XPSDocumentService.XPSDocument
        /// </summary>
        public XPSDocument()
        {
        }

        /// <summary>
        /// Get a total number of pages in an XPS Document
        /// </summary>
        /// <param name="xpsFilepath">XPS File</param>
        /// <returns>Total number of pages in a XPS file.</returns>
        public int GetTotalPages(string xpsFilepath)
        {
            // A null path counts as zero pages, and so does any file that fails to open or read,
            // so callers cannot tell an empty document from a broken one.
            if (xpsFilepath == null) return 0;
            int totalPages = 0;
            XpsDocument xpsDocument = null;
            try
            {
                xpsDocument = new XpsDocument(xpsFilepath, System.IO.FileAccess.Read);
                IXpsFixedDocumentSequenceReader fixedDocumentSequence = xpsDocument.FixedDocumentSequenceReader;
                // Page numbers run across every fixed document in the sequence, so two documents
                // of 3 and 4 pages give 7.
                foreach (IXpsFixedDocumentReader fixedDocument in fixedDocumentSequence.FixedDocuments)
                {
                    totalPages+= fixedDocument.FixedPages.Count;   
                }
            }
            catch (XpsPackagingException)
            {
                totalPages = 0;
            }
            catch (Exception)
            {
                totalPages = 0;
            }
            finally
            {
                if (xpsDocument != null) xpsDocument.Close();
            }
            return totalPages;
        }

        /// <summary>
        /// Convert to TIF, BMP, JPEG or PNG for a designated page in a XPS Document
        /// </summary>
        /// <param name="xpsFilepath">XPS File</param>
        /// <param name="pageNumber">Page number</param>
        /// <param name="outputImageType">Result image type: FILE_TIF, FILE_BMP, FILE_JPG or FILE_PNG</param>
        /// <returns>Converted image filename</returns>
        public string ConvertTo(string xpsFilepath, int pageNumber, ImageType outputImageType)
        {
            ExtractRequest userRequest = new ExtractRequest();
            userRequest.inputFilename = xpsFilepath;
            userRequest.startPage = pageNumber;
            userRequest.endPage = pageNumber;
            ImageWriter imageWriter = new ImageWriter(outputImageType);
            ConvertTo(userRequest, imageWriter);
            return userRequest.outputFilename;
        }
        /// <summary>
        /// Convert to TIF, BMP, JPEG or PNG for a range of pages in a XPS Document
        /// </summary>
        /// <param name="xpsFilepath">XPS File</param>
        /// <param name="startPage">Start page number</param>
        /// <param name="endPage">End page number</param>
        /// <param name="outputImageType">Result image type: FILE_TIF, FILE_BMP, FILE_JPG or FILE_PNG</param>
        /// <returns>Converted image filename</returns>
        public string ConvertTo(string xpsFilepath, int startPage, int endPage, ImageType outputImageType)
        {
            ExtractRequest userRequest = new ExtractRequest();
            userRequest.inputFilename = xpsFilepath;
            userRequest.startPage = startPage;
            userRequest.endPage = endPage;
            ImageWriter imageWriter = new ImageWriter(outputImageType);
            ConvertTo(userRequest, imageWriter);
            return userRequest.outputFilename;
        }

        /// <summary>
        /// Convert to TIF, BMP, JPEG or PNG for all pages in a XPS Document
        /// </summary>
        /// <param name="xpsFilepath">XPS File</param>
        /// <param name="outputImageType">Result image type: FILE_TIF, FILE_BMP, FILE_JPG or FILE_PNG</param>
        /// <returns>Converted image filename</returns>
        public string ConvertTo(string xpsFilepath, ImageType outputImageType)
        {
            ExtractRequest userRequest = new ExtractRequest();
            userRequest.inputFilename = xpsFilepath;
            userRequest.startPage = 1;
            // An unreadable or empty file gives 0 here, which the range check in ConvertTo
            // rejects, so the result is null.
            userRequest.endPage = GetTotalPages(xpsFilepath);

            ImageWriter imageWriter = new ImageWriter(outputImageType);
            ConvertTo(userRequest, imageWriter);
            return userRequest.outputFilename;
        }

        /// <summary>
        /// Pages are 1-based and counted across all fixed documents; the output file name is left
        /// null on a bad range or any failure.
        /// </summary>
        private void ConvertTo(ExtractRequest userRequest, ImageWriter imageWriter)
        {
            int totalXPSPages = GetTotalPages(userRequest.inputFilename);
            userRequest.outputFilename = null;

            // GetTotalPages returns 0 on failure, so these checks also reject unreadable files
            // before anything is opened for rendering.
            if (userRequest.startPage <= 0 || userRequest.startPage > totalXPSPages) return;
            if (userRequest.endPage <= 0 || userRequest.endPage > totalXPSPages) return;
            if (userRequest.startPage > userRequest.endPage) return;

            XpsDocument xpsDocument = null;
            int currPageNumber = 1;

            try
            {
                xpsDocument = new XpsDocument(userRequest.inputFilename, System.IO.FileAccess.Read);
                FixedDocumentSequence fixedDocSequence = xpsDocument.GetFixedDocumentSequence();
                int totalPagesInCurFixedDoc = 0;
                foreach (DocumentReference docRef in fixedDocSequence.References)
                {
                    totalPagesInCurFixedDoc = docRef.GetDocument(false).Pages.Count;
                    // k indexes the page within the current fixed document while currPageNumber
                    // counts across the whole sequence; both advance together.
                    for (int k = 0; k < totalPagesInCurFixedDoc; k++, currPageNumber++)
                    {
                        if (currPageNumber >= userRequest.startPage && currPageNumber <= userRequest.endPage)
                        {
                            DocumentPage page = docRef.GetDocument(true).DocumentPaginator.GetPage(k);
                            // The page size is in device-independent units of 1/96 inch, so
                            // rendering at 96 DPI maps one unit to one pixel; an 816 by 1056 page
                            // gives an 816 by 1056 bitmap. Fractions are truncated.
                            RenderTargetBitmap bitmap = new RenderTargetBitmap((int)page.Size.Width, (int)page.Size.Height, 96, 96, PixelFormats.Pbgra32);
                            bitmap.Render(page.Visual);
                            imageWriter.AddPage(BitmapFrame.Create(bitmap));
                        }
                    }
                }
                // The temp file is created only after every page has rendered, so a failure while
                // rendering leaves no file behind.
                userRequest.outputFilename = imageWriter.CreateTempFile();
                imageWriter.Write(userRequest.outputFilename);
            }
            catch (XpsPackagingException)
            {
                // Any failure, including a failed write, yields null; a temp file already created
                // is not removed here.
                userRequest.outputFilename = null;
            }
            catch (Exception)
            {
                userRequest.outputFilename = null;
            }
            finally
            {
                if (xpsDocument != null) xpsDocument.Close();
            }
        }

        /// <summary>
        /// Extract a designated page in a XPS Document to TIF image.
        /// </summary>
        /// <param name="xpsFilepath">XPS File</param>
        /// <param name="pageNumber">Page number</param>
        /// <returns>Extracted image filename</returns>
        public string ExtractPage(string xpsFilepath, int pageNumber)
        {
            string outputFilename = null;
            // GetTotalPages opens the file first only to check the page number; the file is then
            // opened again below.
            if (xpsFilepath == null || pageNumber <= 0 || pageNumber > GetTotalPages(xpsFilepath)) return null;

            XpsDocument xpsDocument = null;
            int currPageNumber = 1;
            try
            {
                xpsDocument = new XpsDocument(xpsFilepath, System.IO.FileAccess.Read);
                IXpsFixedDocumentSequenceReader fixedDocumentSequence = xpsDocument.FixedDocumentSequenceReader;
                foreach (IXpsFixedDocumentReader fixedDocument in fixedDocumentSequence.FixedDocuments)
                {
                    foreach (IXpsFixedPageReader fixedPage in fixedDocument.FixedPages)
                    {

                        // The post-increment compares the 1-based count before advancing, so the
                        // first page matches pageNumber 1.
                        if (currPageNumber++ == pageNumber)
                        {
                            // A single image is copied out in its stored encoding, so the output
                            // may not be TIFF and the file extension stays the temp file's.
                            if (fixedPage.Images.Count == 1)
                            {
                                string tempFilepath = Path.GetTempFileName();
                                FileStream fs = File.OpenWrite(tempFilepath);
                                foreach (XpsImage image in fixedPage.Images)
                                {
                                    CopyStream(image.GetStream(), fs);
                                }

                                // The break ends only the inner page loop; the outer loop
                                // continues, but no later page can match because the counter has
                                // moved past pageNumber.
                                outputFilename = tempFilepath;
                                break;
                            }
                            else
                            {
                                //The fixedPage does not hold exactly one image, convert page to TIF
                                return ConvertTo(xpsFilepath, pageNumber, ImageType.FILE_TIF);
                            }
                        }
                    }
                }
            }
            catch (XpsPackagingException)
            {
                outputFilename = null;
            }
            catch (Exception)
            {
                outputFilename = null;
            }
            finally
            {
                if (xpsDocument != null) xpsDocument.Close();
            }
            return outputFilename;
        }

        private void CopyStream(Stream srcStream, Stream dstStream)
        {
            byte[] data = new byte[65536];
            int currSize = 0;
            int totalSize = 0;
            // A part stream that was just opened already stands at its start (and may not seek), so only
            // the destination is rewound, to overwrite it from offset zero.
            dstStream.Seek(0, SeekOrigin.Begin);
            while ((currSize = srcStream.Read(data, 0, 65536)) > 0)
            {
                dstStream.Write(data, 0, currSize);
                totalSize += currSize;
            }
            // Both streams are closed here, so the caller must not use either one after this call.
            dstStream.Close();
            srcStream.Close();
        }
    }
}
