/*
 * Owns the physical package file and the list of presentation parts, and drives writing them out.
 * CreatePackage or GetPackage creates one shared instance, which is reached through Current.
 * WritePackage first builds the XML of every part, then frees the element trees, then creates the
 * package parts. FinalizePackage disposes the singleton parts, resets ids and closes the file,
 * after which a new package can be created.
 */
using System;
using System.IO.Packaging;
using System.IO;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PresentationParts;
using System.Collections.ObjectModel;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML
{
    public class PresentationMLPackage
    {
        private static object syncLock = new object();
        public static PresentationMLPackage Current
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Creates the instance only when none exists, so later calls with a different path return
        /// the existing package unchanged.
        /// </summary>
        internal static PresentationMLPackage GetPackage(string path)
        {
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                        instance = new PresentationMLPackage(path);
                }
            }
            return instance;
        }

        private static PresentationMLPackage instance;
        private Package _PhysicalPackage;
        /// <summary>
        /// FileMode.Create overwrites any existing file at the path.
        /// </summary>
        private PresentationMLPackage(string path)
        {
            _PhysicalPackage = Package.Open(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);

            parts = new Collection<PresentationMLPresentationPart>();
        }

        public Package PhysicalPackage
        {
            get { return _PhysicalPackage; }
            set { _PhysicalPackage = value; }
        }
        
        private Collection<PresentationMLPresentationPart> parts = new Collection<PresentationMLPresentationPart>();

        public Collection<PresentationMLPresentationPart> Parts
        {
            get { return parts; }
        }

        /// <summary>
        /// Unlike GetPackage, this always replaces the shared instance with a package opened on the
        /// new path.
        /// </summary>
        public static PresentationMLPackage CreatePackage(string path)
        {
            instance = new PresentationMLPackage(path);

            return instance;
        }

        
        public void WritePackage()
        {
            try
            {
                //reorder the parts for package by de-serializing the shapes
                PackageUtility.ReOrderParts(parts);

                // First the XML of the presentation is built, then of every part in list order,
                // then of the document properties; nothing is added to the package yet.
                PresentationMLPresentation.GetInstance().Generate();
                
                foreach (PresentationMLPresentationPart p in parts)
                {
                    p.Generate();
                }

                PresentationMLDocProps.GetInstance().Generate();


                // Once all XML is built, DisposePartElements is called on each part; for the
                // presentation this clears themes, sizes and text style but keeps the slides.
                PresentationMLPresentation.GetInstance().DisposePartElements();
                foreach (PresentationMLPresentationPart p in parts)
                    p.DisposePartElements();
                
                PresentationMLDocProps.GetInstance().DisposePartElements();

                GC.Collect();

                // A part at /.xml is created and immediately deleted before the real parts are
                // added.
                Uri packageUri = new Uri("/.xml", UriKind.Relative);
                Current.PhysicalPackage.CreatePart(packageUri, "application/xml");
                Current.PhysicalPackage.DeletePart(packageUri);

                // Then the parts are added to the package, starting with the presentation.
                PresentationMLPresentation.GetInstance().CreatePart();

                foreach (PresentationMLPresentationPart p in parts)
                {
                    // CurrentSlide is pointed at each slide just before its CreatePart call, so
                    // during that call it names the slide being written.
                    if (p is PresentationMLSlide)
                        PresentationMLPresentation.Current.CurrentSlide = (PresentationMLSlide)p;
                    p.CreatePart();
                }
                
                PresentationMLDocProps.GetInstance().CreatePart();
                PackageUtility.clearTempFiles();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Any exception in the steps above ends the write and is rethrown to the caller; the
                // package is flushed in either case.
                _PhysicalPackage.Flush();
                GC.Collect();
            }
        }

        private void DisposeSingletonParts()
        {
            for (int i = 0; i < parts.Count; i++)
            {
                // Only parts that implement IDisposable are disposed; other parts stay in the list
                // untouched.
                if (parts[i] is IDisposable)
                    ((IDisposable)parts[i]).Dispose();
            }
        }

        public void FinalizePackage()
        {
            //First dispose the parts used singleton instance
            PresentationMLPresentation.GetInstance().Dispose();
            DisposeSingletonParts();
            PresentationMLDocProps.GetInstance().Dispose();

            if (_PhysicalPackage != null)
            {
                Collection<PackagePart> parts = new Collection<PackagePart>();
                foreach (PackagePart pp in _PhysicalPackage.GetParts())
                {
                    parts.Add(pp);
                }

                for (int i = 0; i < parts.Count; i++)
                {
                    parts[i] = null;
                }
            } 

            PackageUtility.ResetIds();
            //finally close the package
            _PhysicalPackage.Close();
            // Clearing the shared instance lets the next GetPackage call open a new file instead
            // of returning this closed one.
            instance = null;
        }
    }
}
