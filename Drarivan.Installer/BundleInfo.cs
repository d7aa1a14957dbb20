using System.IO;

using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Drarivan.Installer
{
    /// <summary>
    /// Provides all of the pertinent information about the bundle that is being installed.
    /// </summary>
    public class BundleInfo
    {
        /// <summary>
        /// The main bootstrapper application instance.
        /// Use this to query any information required from the current install context.
        /// </summary>
        private readonly MainApp app;

        /// <summary>
        /// Read once when the object is built; only InstallPath goes back to the live engine
        /// variable.
        /// </summary>
        public readonly string Name;
        public readonly string BundleGuid;
        public readonly string VersionMajor;
        /// <summary>
        /// Never assigned, so it always stays null.
        /// </summary>
        public readonly string VersionPeriod;
        public readonly string PayloadPath;

        /// <summary>
        /// Reads and writes the engine variable directly, so a destination chosen in the UI reaches
        /// the plan.
        /// </summary>
        public string InstallPath
        {
            get { return app.Engine.StringVariables["InstallDirectory"]; }
            set { app.Engine.StringVariables["InstallDirectory"] = value; }
        }


        /// <summary>
        /// Ctor.
        /// </summary>
        public BundleInfo(MainApp _app)
        {
            app = _app;

            Name = app.Engine.StringVariables["WixBundleName"];
            BundleGuid = app.Engine.StringVariables["WixBundleProviderKey"];

            VersionMajor = app.Engine.StringVariables["VersionMajor"];

            // Folder of this assembly, which is where the bootstrapper's payload was extracted.
            PayloadPath = Path.GetDirectoryName(this.GetType().Assembly.Location);
        }
    }
}
