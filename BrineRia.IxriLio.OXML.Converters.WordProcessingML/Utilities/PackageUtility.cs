#region Using Directives

using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities
{
    /// <summary>
    /// Id generators and temporary file helpers used while building a package.
    /// </summary>
    public static class PackageUtility
    {
        /// <summary>
        /// All counters are process-wide statics. Ids are therefore unique only between calls to
        /// ResetCounters and are shared by everything that runs in the process.
        /// </summary>
        private static int prID;
        private static int drID;
        private static int styleId;
        private static int ShapeId;

        /// <summary>
        /// The current z-order of floating objects.
        /// </summary>
        public static int ZIndex = -1000;
        /// <summary>
        /// Numbering ids start at 2 and abstract ids at 1. ResetCounters restores the same start
        /// values, so both places must change together.
        /// </summary>
        private static int abstractNumberingId = 1;
        private static int numberingId = 2;
        private static int drawingId = 1;
        private static int ShapeTypeId = 1;

        /// <summary>
        /// Both folder names are fixed once, when the class is first used, so every call in the
        /// process works in the same folder. The fallback lies under Path.GetTempPath() and ends in
        /// the platform's folder separator, since file names are appended to it.
        /// </summary>
        internal static string TempLocationOld = Path.Combine(Path.GetTempPath(), "Nuance", "OmniPageCSDK17", "ALVIVIO_Converter_" + DateTime.Now.Ticks.ToString()) + Path.DirectorySeparatorChar;
        /// <summary>
        /// This is appended to the folder from RmGetProcessTemp. It begins and ends with the
        /// platform's folder separator, so that path must come without a trailing one.
        /// </summary>
        internal static string TempLocationSubfolder = Path.DirectorySeparatorChar + "ALVIVIO_Converter_" + DateTime.Now.Ticks.ToString() + Path.DirectorySeparatorChar;
        /// <summary>
        /// Byte length above which createTempImage re-encodes the image as JPEG.
        /// </summary>
        internal static int ImageFileSizeQuotaForConvertion = 10486;

        [DllImport("RecDiag.dll", EntryPoint = "RmGetProcessTempW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int _RmGetProcessTemp([Out] StringBuilder pFileName, int len);

        /// <summary>
        /// Gets the temporary folder of the current process.
        /// </summary>
        /// <param name="fileName">The folder path.</param>
        /// <returns>The native result code.</returns>
        public static int RmGetProcessTemp(out string fileName)
        {
            // The buffer capacity is passed as its length, so the native call may write up to 1024
            // characters.
            StringBuilder buffer = new StringBuilder(1024);
            int result = _RmGetProcessTemp(buffer, buffer.Capacity);
            fileName = buffer.ToString();
            return result;
        }

        /// <summary>
        /// Generates the next package relationship id.
        /// </summary>
        public static string GeneratePackageRelId()
        {
            // Post-increment, so after ResetCounters the first id is prId0.
            return String.Format(CultureInfo.InvariantCulture, "prId{0}", prID++);
        }

        /// <summary>
        /// Generates the next document relationship id.
        /// </summary>
        public static string GenerateDocumentRelId()
        {
            return String.Format(CultureInfo.InvariantCulture, "drId{0}", drID++);
        }

        /// <summary>
        /// Generates the next style relationship id.
        /// </summary>
        public static string GenerateStyleRelId()
        {
            return String.Format(CultureInfo.InvariantCulture, "srId{0}", styleId++);
        }

        /// <summary>
        /// Generates the next numbering id.
        /// </summary>
        public static string GenerateNumberingId()
        {
            return String.Format(CultureInfo.InvariantCulture, "{0}", numberingId++);
        }

        /// <summary>
        /// Generates the next abstract numbering id.
        /// </summary>
        public static string GenerateAbstractId()
        {
            return String.Format(CultureInfo.InvariantCulture, "{0}", abstractNumberingId++);
        }

        /// <summary>
        /// Generates the next drawing id.
        /// </summary>
        public static string GenerateDrawingId()
        {
            return String.Format(CultureInfo.InvariantCulture, "{0}", drawingId++);
        }

        /// <summary>
        /// Generates the next shape id.
        /// </summary>
        public static string GenerateShapeId()
        {
            // After ResetCounters the first shape id is _x0000_s0, while shape type ids start at
            // _x0000_t1.
            return String.Format(CultureInfo.InvariantCulture, "_x0000_s{0}", ShapeId++);
        }

        /// <summary>
        /// Generates the next shape type id.
        /// </summary>
        public static string GenerateShapeTypeId()
        {
            return String.Format(CultureInfo.InvariantCulture, "_x0000_t{0}", ShapeTypeId++);
        }

        /// <summary>
        /// Moves the settings, styles and fonts parts to the end of the collection, in this order.
        /// </summary>
        /// <param name="theParts">The parts.</param>
        public static void ReOrderParts(Collection<WordProcessingMLDocumentPart> theParts)
        {
            WordProcessingMLDocumentPart stylesPart = null;
            WordProcessingMLDocumentPart settingsPart = null;
            WordProcessingMLDocumentPart fontsPart = null;

            // Stepping index back after RemoveAt keeps the element that moved into this slot from
            // being skipped. If a type occurs more than once, only the last one found is re-added
            // and the others are dropped from the collection.
            for (int index = 0; index < theParts.Count; index++)
            {
                if (theParts[index] is WordProcessingMLStyles)
                {
                    stylesPart = theParts[index];
                    theParts.RemoveAt(index);
                    index--;
                }
                else if (theParts[index] is WordProcessingMLSettings)
                {
                    settingsPart = theParts[index];
                    theParts.RemoveAt(index);
                    index--;
                }
                else if (theParts[index] is WordProcessingMLFonts)
                {
                    fontsPart = theParts[index];
                    theParts.RemoveAt(index);
                    index--;
                }
            }

            // Re-added in the order settings, styles, fonts, after all other parts.
            if (settingsPart != null)
            {
                theParts.Add(settingsPart);
            }
            if (stylesPart != null)
            {
                theParts.Add(stylesPart);
            }
            if (fontsPart != null)
            {
                theParts.Add(fontsPart);
            }
        }

        /// <summary>
        /// Resets all id counters.
        /// </summary>
        public static void ResetCounters()
        {
            // These must match the field initializers, so the first document in a process and
            // later ones get the same ids.
            ZIndex = -1000;
            prID = 0;
            drID = 0;
            styleId = 0;
            abstractNumberingId = 1;
            numberingId = 2;
            drawingId = 1;
            ShapeId = 0;
            ShapeTypeId = 1;
        }

        /// <summary>
        /// Copies a stream into another.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        public static void CopyStream(Stream source, Stream target)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            byte[] buffer = new byte[4096];
            int bytesRead;
            // Copies from the current position of source until Read returns 0. Neither stream is
            // rewound, flushed or closed.
            while ((bytesRead = source.Read(buffer, 0, 4096)) > 0)
            {
                target.Write(buffer, 0, bytesRead);
            }
        }

        /// <summary>
        /// Gets the folder for temporary files.
        /// </summary>
        private static string GetTempFolder()
        {
            string tempFolder;
            try
            {
                // The native result code is not checked. Only an exception, such as a missing DLL,
                // selects the fallback folder.
                RmGetProcessTemp(out tempFolder);
                tempFolder += TempLocationSubfolder;
            }
            catch (Exception)
            {
                tempFolder = TempLocationOld;
            }
            return tempFolder;
        }

        /// <summary>
        /// Writes the content into a new temporary file.
        /// </summary>
        /// <param name="fileContent">Content of the file.</param>
        /// <param name="fileExtension">The file extension.</param>
        /// <returns>The path of the file, or null on failure.</returns>
        public static string createTempFile(byte[] fileContent, string fileExtension)
        {
            string result;
            try
            {
                string tempFolder = GetTempFolder();
                if (!Directory.Exists(tempFolder))
                {
                    Directory.CreateDirectory(tempFolder);
                }

                string[] existingFiles = Directory.GetFiles(tempFolder, "File_*");
                // The name comes from the count of File_* entries, not from a counter: with two
                // present, the next is File_3. WriteAllBytes replaces any file that already has
                // that name.
                string fileName = tempFolder + "File_" + (existingFiles.Length + 1) + "." + fileExtension;
                File.WriteAllBytes(fileName, fileContent);
                result = fileName;
            }
            catch (Exception ex)
            {
                // Failures are only logged, and callers receive null.
                Console.WriteLine(".: Exception: {0}", ex.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Writes the image into a new temporary file; large images are stored as JPEG.
        /// </summary>
        /// <param name="fileContent">Content of the image.</param>
        /// <returns>The path of the file, or null on failure.</returns>
        public static string createTempImage(byte[] fileContent)
        {
            string result;
            try
            {
                string tempFolder = GetTempFolder();
                if (!Directory.Exists(tempFolder))
                {
                    Directory.CreateDirectory(tempFolder);
                }

                string[] existingFiles = Directory.GetFiles(tempFolder, "File_*");
                string fileName;
                // Above the quota the image is decoded and saved as JPEG. Smaller content is
                // written unchanged under a .png name.
                if (fileContent.Length > ImageFileSizeQuotaForConvertion)
                {
                    fileName = tempFolder + "File_" + (existingFiles.Length + 1) + ".jpg";
                    using (Image image = Image.FromStream(new MemoryStream(fileContent)))
                    {
                        image.Save(fileName, ImageFormat.Jpeg);
                    }
                }
                else
                {
                    fileName = tempFolder + "File_" + (existingFiles.Length + 1) + ".png";
                    File.WriteAllBytes(fileName, fileContent);
                }
                result = fileName;
            }
            catch (Exception ex)
            {
                Console.WriteLine(".: Exception: {0}", ex.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Deletes the temporary folder with all its files.
        /// </summary>
        public static void clearTempFiles()
        {
            try
            {
                string tempFolder = GetTempFolder();
                if (Directory.Exists(tempFolder))
                {
                    // Deletes the folder recursively. A later createTempFile recreates it, since
                    // the name stays the same.
                    Directory.Delete(tempFolder, true);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(".: Exception: {0}", ex.Message);
            }
        }
    }
}
