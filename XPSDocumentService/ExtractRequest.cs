namespace XPSDocumentService
{
    /// <summary>
    /// Summary description for ExtractRequest.
    /// </summary>
    internal class ExtractRequest
    {
        public string inputFilename;
        public string outputFilename;
        public int startPage;
        public int endPage;
        /// <summary>
        /// Constructor of ExtractRequest
        /// It assumes a simple extraction, 
        /// extract all the pages and place them in their own document
        /// </summary>
        public ExtractRequest()
        {
            this.outputFilename = null;
            this.startPage = -1;
            // Minus one marks a page bound as unset; ConvertTo rejects any start or end page at or
            // below zero, so every caller must set both.
            this.endPage = -1;
        }
    }
}
