using System;

namespace XPSDocumentService
{
    /// <summary>
    /// Image Type
    /// </summary>
    public enum ImageType
    {
        /// <summary>
        /// The values start at 1, so a default zero ImageType is not a named member and ImageWriter
        /// treats it as TIFF.
        /// </summary>
        FILE_TIF = 1,
        FILE_BMP = 2,
        FILE_JPG = 3,
        FILE_PNG = 4
    }
    
    /// <summary>
    /// Summary description for IXPSDocumentService.
    /// </summary>
    public interface IXPSDocumentService
    {
        /// <summary>
        /// Return Total Pages in current XPS Document
        /// </summary>
        /// <param name="xpsFilepath">XPS File</param>
        /// <returns>Total Pages</returns>
        int GetTotalPages(string xpsFilepath);

        /// <summary>
        /// Extract one page of current XPS Document (if the fixed page does not hold exactly one image, the page is converted to TIF)
        /// </summary>
        /// <param name="xpsFilepath">XPS File</param>
        /// <param name="pageNumber">Page number</param>
        /// <returns>extracted image filename</returns>
        string ExtractPage(string xpsFilepath, int pageNumber);

        /// <summary>
        /// Save a page to TIF, BMP, JPG, PNG image
        /// </summary>
        /// <param name="xpsFilepath">XPS File</param>
        /// <param name="pageNumber">Page number</param>
        /// <param name="outputImageType">Out image type</param>
        /// <returns>converted image filename</returns>
        string ConvertTo(string xpsFilepath, int pageNumber, ImageType outputImageType);

        /// <summary>
        /// Save a range of pages to TIF, BMP, JPG, PNG image
        /// </summary>
        /// <param name="xpsFilepath">XPS File</param>
        /// <param name="startPage">Start Page number</param>
        /// <param name="endPage">End Page number</param>
        /// <param name="outputImageType">Out image type</param>
        /// <returns>converted image filename</returns>
        string ConvertTo(string xpsFilepath, int startPage, int endPage, ImageType outputImageType);

        /// <summary>
        /// Save current XPS Document to TIF, BMP, JPG, PNG image 
        /// </summary>
        /// <param name="xpsFilepath">XPS File</param>
        /// <param name="outputImageType">Out image type</param>
        /// <returns>converted image filename</returns>
        string ConvertTo(string xpsFilepath, ImageType outputImageType);


    }
}
