/*
 * Holds process-wide state shared by the converter: relationship and part id counters, size
 * constants, and temp-folder paths. It also provides helpers that write and delete temporary
 * files. All counters are static, so every part in a conversion draws from the same sequences, and
 * ResetIds must be called to start a new document from the initial values. The temp helpers
 * resolve the folder the same way, from a native call or the fallback path, so files written by
 * createTempFile and createTempImage are removed together by clearTempFiles.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.SlideParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;


namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities
{
    public static class PackageUtility
    {
        [DllImport("RecDiag.dll", EntryPoint = "RmGetProcessTempW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int _RmGetProcessTemp([Out] StringBuilder pFileName, int len);
        /// <summary>
        /// Fills a 1024-character buffer through the native export and returns its result code
        /// unchanged. fileName receives whatever text the buffer holds.
        /// </summary>
        public static int RmGetProcessTemp(out string fileName)
        {
            StringBuilder buffer = new StringBuilder(1024);
            int res = _RmGetProcessTemp(buffer, buffer.Capacity);
            fileName = buffer.ToString();
            return res;
        }


        /// <summary>
        /// The prID, drID, sID and msID counters are pre-incremented, so each sequence hands out 1
        /// first.
        /// </summary>
        private static int prID = 0;

        private static int drID = 0;

        private static int sID = 0;

        private static int msID = 0;

        internal static uint uniqueMasterPartId = 0x80000000;

        internal static uint uniquePartId = 0x100;

        internal static int NonVisualDrawingPropertiesGlobalId = 0x001;

        internal static long MinRowHeight = 97790;
        internal static long MinColWidth = 208280;

        /// <summary>
        /// Computed once when the type initialises, under Path.GetTempPath() with the platform's
        /// folder separator, and ending in one, since file names are appended to it. The tick count
        /// is appended so each process gets its own folder, and every later call in that process
        /// reuses the same path.
        /// </summary>
        internal static string TempLocationOld = Path.Combine(Path.GetTempPath(), "Nuance", "OmniPageCSDK18", "ALVIVIO_Converter_" + DateTime.Now.Ticks.ToString()) + Path.DirectorySeparatorChar;
        /// <summary>
        /// This suffix is appended to the folder returned by the native call, so it begins and ends
        /// with the platform's folder separator. It is fixed for the process's lifetime in the same
        /// way.
        /// </summary>
        internal static string TempLocationSubfolder = Path.DirectorySeparatorChar + "ALVIVIO_Converter_" + DateTime.Now.Ticks.ToString() + Path.DirectorySeparatorChar;

        /// <summary>
        /// A byte-length threshold that createTempImage compares against the image data to choose
        /// between re-encoding and writing as-is.
        /// </summary>
        internal static int ImageFileSizeQuotaForConvertion = 10486;


        /// <summary>
        /// Package-level and document-level ids use separate counters, so both sequences can
        /// contain "rId1".
        /// </summary>
        public static string GeneratePackageRelId()
        {
            return string.Format("rId{0}", ++prID);
        }

        public static string GenerateDocumentRelId()
        {
            return string.Format("rId{0}", ++drID);
        }

        /// <summary>
        /// This counter is post-incremented, so after a reset the first id returned is 1, then 2,
        /// and so on.
        /// </summary>
        public static int GenerateNonVisualDrawingPropertiesId()
        {
            return NonVisualDrawingPropertiesGlobalId++;
        }

        /// <summary>
        /// Normal and master slides are numbered independently. Any other slide type gets 0, and no
        /// counter moves.
        /// </summary>
        public static int GeneratePartID(SlideType type)
        {
            int id = 0;
            switch (type)
            {
                case SlideType.NormalSlide:
                    id = ++sID;
                    break;
                case SlideType.MasterSlide:
                    id = ++msID;
                    break;
                default:
                    break;
            }
            return id;
        }

        /// <summary>
        /// Restores every counter and unique id to its starting value. It must run before each new
        /// conversion, or ids continue from the previous document.
        /// </summary>
        public static void ResetIds()
        {
            prID = 0;
            drID = 0;
            sID = 0;
            msID = 0;
            uniqueMasterPartId = 0x80000000;
            uniquePartId = 0x100;
            NonVisualDrawingPropertiesGlobalId = 0x001;
            PresentationMLImage.imageCount = 0;
            PresentationMLTheme._ThemeCounter = 1;
            PresentationMLSlideLayout._LayoutCounter = 1;
        }

        /// <summary>
        /// Moves the theme and slide-layout parts it detects out of their positions and appends
        /// them to the end of the collection. Themes come first, then layouts, each group in the
        /// order met.
        /// </summary>
        public static void ReOrderParts(Collection<PresentationMLPresentationPart> theParts)
        {
            List<PresentationMLPresentationPart> themes = new List<PresentationMLPresentationPart>();
            List<PresentationMLPresentationPart> slideLayouts = new List<PresentationMLPresentationPart>();

            for (int i = 0; i < theParts.Count; i++)
            {
                if (theParts[i] is PresentationMLTheme)
                {
                    themes.Add(theParts[i]);
                    theParts.RemoveAt(i--);
                }
                else if (theParts[i] is PresentationMLSlideLayout)
                {
                    slideLayouts.Add(theParts[i]);
                    theParts.RemoveAt(i--);
                }
            }
            foreach (PresentationMLPresentationPart part in themes)
            {
                theParts.Add(part);
            }
            foreach (PresentationMLPresentationPart part in slideLayouts)
            {
                theParts.Add(part);
            }
        }

        /// <summary>
        /// Copies in 4096-byte chunks until Read returns 0. It starts from the streams' current
        /// positions and neither rewinds nor flushes them.
        /// </summary>
        public static void CopyStream(System.IO.Stream source, System.IO.Stream target)
        {
            byte[] buf = new byte[0x1000];
            int cb;
            while ((cb = source.Read(buf, 0, 0x1000)) > 0)
            {
                target.Write(buf, 0, cb);
            }
        }

        /// <summary>
        /// Writes the bytes to a new file in the temp folder and returns its full path. On any
        /// exception it prints the message to the console and returns null.
        /// </summary>
        public static string createTempFile(byte[] fileContent, string fileExtension)
        {
            try
            {
                string fileLocation;
                // If the native call throws, for example because the library cannot be loaded, the
                // tick-stamped fallback path under the system temp folder is used instead.
                try
                {
                    PackageUtility.RmGetProcessTemp(out fileLocation);
                    fileLocation = fileLocation + PackageUtility.TempLocationSubfolder;
                }
                catch (System.Exception)
                {
                    fileLocation = PackageUtility.TempLocationOld;
                }
                if (!(System.IO.Directory.Exists(fileLocation)))
                {
                    System.IO.Directory.CreateDirectory(fileLocation);
                }
                System.String[] resultFiles =
                System.IO.Directory.GetFiles(fileLocation, "File_*");
                // The file number is the count of existing File_* entries plus one. With two files
                // present, the new name is File_3 plus the extension.
                fileLocation = fileLocation + "File_" + (resultFiles.Length + 1)
                    + "." + fileExtension;
                System.IO.File.WriteAllBytes(fileLocation, fileContent);
                return fileLocation;
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(".: Exception: {0}", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Stores image bytes in the temp folder and returns the path, or null after logging if
        /// anything fails. Data longer than the quota is decoded with System.Drawing and saved as
        /// JPEG. Smaller data is written unchanged under a .png name.
        /// </summary>
        public static string createTempImage(byte[] fileContent)
        {
            try
            {
                string fileLocation;
                try
                {
                    PackageUtility.RmGetProcessTemp(out fileLocation);
                    fileLocation = fileLocation + PackageUtility.TempLocationSubfolder;
                }
                catch (System.Exception)
                {
                    fileLocation = PackageUtility.TempLocationOld;
                }

                if (!(System.IO.Directory.Exists(fileLocation)))
                {
                    System.IO.Directory.CreateDirectory(fileLocation);
                }

                System.String[] resultFiles =
                System.IO.Directory.GetFiles(fileLocation, "File_*");
                // For example, 20000 bytes exceeds the 10486 threshold and becomes File_n.jpg,
                // while 5000 bytes is copied straight to File_n.png.
                if (fileContent.Length > PackageUtility.ImageFileSizeQuotaForConvertion)
                {
                    fileLocation = fileLocation + "File_" + (resultFiles.Length + 1)
                        + ".jpg";
                    // Decoding fails and lands in the outer catch, which returns null, if the
                    // bytes are not an image format System.Drawing can read.
                    using System.IO.MemoryStream imageStream = new System.IO.MemoryStream(fileContent);
                    using Image img = Image.FromStream(imageStream);
                    img.Save(@fileLocation, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                else
                {
                    fileLocation = fileLocation + "File_" + (resultFiles.Length + 1)
                        + ".png";
                    System.IO.File.WriteAllBytes(fileLocation, fileContent);
                }
                return fileLocation;
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(".: Exception: {0}", e.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Deletes the whole temp folder recursively, including every File_* written by the helpers
        /// above. Failures are only printed to the console.
        /// </summary>
        public static void clearTempFiles() 
        {
            try
            {
                string fileLocation;
                try
                {
                    PackageUtility.RmGetProcessTemp(out fileLocation);
                    fileLocation = fileLocation + PackageUtility.TempLocationSubfolder;
                }
                catch (System.Exception)
                {
                    fileLocation = PackageUtility.TempLocationOld;
                }

                if (System.IO.Directory.Exists(fileLocation))
                {
                    System.IO.Directory.Delete(fileLocation, true);
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(".: Exception: {0}", e.Message);
            }
        }
    }
}
