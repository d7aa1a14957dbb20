using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Xml.Linq;

namespace Drarivan.Installer
{
    /// <summary>
    /// Interaction logic for PageAction.xaml
    /// </summary>
    public partial class PageAction : Page
    {
        /// <summary>
        /// Column positions used to pick file name, size and directory out of InstallFiles
        /// ActionData messages. The defaults apply until an InstallFiles ActionStart supplies its
        /// own template, which then replaces any of the three it names.
        /// </summary>
        private class InstallOffsetInfo
        {
            public int FileOffset = 0; // magic constant: this appears to be the index of the File ID in the ExecuteMsiMessageArgs messages passed to us after InstallFiles has been sent
            public int SizeOffset = 5; // magic constant: this appears to be the index of the File size in the ExecuteMsiMessageArgs after InstallFiles has been sent. Includes offset of 5 plus increment of 1 for every column of Directory data added to InstallExecuteSequence
            public int DirOffset = 8; // magic constant: this appears to be the index of the directory name in the ExecuteMsiMessageArgs after InstallFiles has been sent. Includes offset of 5 plus increment of 3 for every column of File data added to InstallExecuteSequence (including ID, Name, Size)
        }

        MainWindow Manager;
        LaunchAction Action;
        string CurrentPackage;
        string CurrentInstallAction;
        /// <summary>
        /// Running sum of file sizes already reported for CurrentPackage. It is reset whenever a
        /// known package begins, and divided by that package's InstallSize to give the progress
        /// percentage.
        /// </summary>
        long CurrentFileProgress;
        InstallOffsetInfo OffsetInfo = new InstallOffsetInfo();

        public struct PackageInfoData
        {
            public string DisplayName;
            public string Version;
            public string ProductCode;
            public long InstallSize;
        }
        public struct BundleInfoData
        {
            public string DisplayName;
            public string Id;
        }
        /// <summary>
        /// Retry counter per package or container ID, created lazily by the first ResolveSource
        /// call.
        /// </summary>
        public Dictionary<string, int> DownloadCount;

        public Dictionary<string, PackageInfoData> PackageInfo;
        public BundleInfoData BundleInfo;

        public PageAction(MainWindow manager, LaunchAction action)
        {
            InitializeComponent();
            Manager = manager;
            Action = action;

            Manager.Log("Initializing PageAction with type: {0}", Action);

            ActionStatus.Text = string.Format("Please wait while {0} is {1}ed. This may take several minutes.", Manager.Bundle.Name, action.ToString().ToLower());
        }

        /// <summary>
        /// Handlers are attached on every Loaded event, so loading the page twice would subscribe
        /// twice and call Plan and Apply again.
        /// </summary>
        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs _e)
        {
            // PackageInfo and BundleInfo are only read here, for every action, because
            // ExecutePackageBegin indexes them during install, repair and uninstall alike.
            ReadXMLData();

            var status = Enum.GetName(typeof(LaunchAction), Action);
            Status.Text = string.Format("Initializing {0} process", status);

            // Set up callbacks
            Manager.Bootstrapper.ApplyComplete += (s, e) =>
            {
                // Capture the dispatcher to return to UI thread, we are here because of a thread switch
                MainApp.Dispatcher.Invoke(new Action(() =>
                {
                    Manager.ForwardFlip();
                }));            
            };
            Manager.Bootstrapper.ExecuteMsiMessage += Bootstrapper_ExecuteMsiMessage;
            Manager.Bootstrapper.ExecuteMsiMessage += Bootstrapper_ExecuteMsiMessageParseFileInfo;
            Manager.Bootstrapper.ExecutePackageBegin += Bootstrapper_ExecutePackageBegin;
            // Cancellation is reported through the progress callbacks. Setting Result.Cancel makes
            // the engine stop and roll back.
            Manager.Bootstrapper.ExecuteProgress += (s, e) =>
            {
                if (Manager.InstallCancelled)
                {
                    e.Result = Result.Cancel;
                }
            };
            Manager.Bootstrapper.CacheAcquireProgress += (s, e) =>
            {
                if (Manager.InstallCancelled)
                {
                    e.Result = Result.Cancel;
                }
            };
            // A related bundle the engine would skip is kept in the cache instead of being
            // ignored.
            Manager.Bootstrapper.PlanRelatedBundle += (s, e) =>
            {
                if (e.State == RequestState.None)
                {
                    e.State = RequestState.Cache;
                }
            };

            // Packages the plan would leave untouched are requested as Present, so they are
            // installed or repaired.
            Manager.Bootstrapper.PlanPackageBegin += (s, e) =>
            {
                if (e.State == RequestState.None)
                {
                    e.State = RequestState.Present;
                }
            };

            if (Action == LaunchAction.Uninstall)
            {
                // For uninstall, engine execute progress drives the bar, because file-size
                // progress from PackageInfo is unavailable.
                Manager.Bootstrapper.ExecuteProgress += (s, e) =>
                {
                    MainApp.Dispatcher.Invoke(new Func<double>(() => Progress.Value = e.ProgressPercentage));
                };
            }
            Manager.Bootstrapper.ResolveSource += Bootstrapper_ResolveSource;

            Manager.Bootstrapper.CacheAcquireBegin += (s, e) =>
            {
                MainApp.Dispatcher.Invoke(new Func<string>(() => FileStatus.Text = string.Format("Downloading package {0}", e.PackageOrContainerId)));
            };

            Manager.Bootstrapper.CacheComplete += (s, e) =>
            {
                MainApp.Dispatcher.Invoke(new Func<double>(() => Progress.Value = 0));
            };

            Manager.Bootstrapper.CacheAcquireProgress += (s, e) =>
            {
                MainApp.Dispatcher.Invoke(new Func<double>(() => Progress.Value = e.OverallPercentage));
            };

            // After we've wired up callbacks, plan and start executing
            Manager.Bootstrapper.Engine.Plan(Action);
            Manager.Bootstrapper.Engine.Apply(IntPtr.Zero);
        }

        /// <summary>
        /// Example: "C:\A\B\c.txt" relative to "C:\A" gives "B\c.txt". Both arguments must be
        /// absolute paths, or the Uri constructor throws.
        /// </summary>
        private string GetRelativePath(string filespec, string folder)
        {
            Uri pathUri = new Uri(filespec);
            // Folders must end in a slash
            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                folder += Path.DirectorySeparatorChar;
            }
            Uri folderUri = new Uri(folder);
            return Uri.UnescapeDataString(folderUri.MakeRelativeUri(pathUri).ToString().Replace('/', Path.DirectorySeparatorChar));
        }

        private void ReadXMLData()
        {
            var path = Path.Combine(Manager.Bundle.PayloadPath, "BootstrapperApplicationData.xml");
            // The engine extracts the bundle's manifest next to the BA payload, and XDocument.Load
            // throws if that file is absent.
            XDocument doc = XDocument.Load(path);

            var packages = doc.Descendants("{http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData}WixPackageProperties");
            PackageInfo = packages.Select((XElement packageInfo) =>
            {
                return new
                {
                    Package = packageInfo.Attribute("Package").Value,
                    Info = new PackageInfoData
                    {
                        DisplayName = packageInfo.Attribute("DisplayName").Value,
                        InstallSize = Int64.Parse(packageInfo.Attribute("InstalledSize").Value),
                        ProductCode = packageInfo.Attribute("ProductCode")?.Value,
                        Version = packageInfo.Attribute("Version")?.Value
                    }
                };
            }).ToDictionary(e => e.Package, e => e.Info);

            var bundles = doc.Descendants("{http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData}WixBundleProperties");
            // First() throws when the manifest has no WixBundleProperties element.
            BundleInfo = bundles.Select((XElement bundleInfo) =>
            {
                return new BundleInfoData
                {
                    DisplayName = bundleInfo.Attribute("DisplayName").Value,
                    Id = bundleInfo.Attribute("Id").Value
                };
            }).First();
        }

        private void Bootstrapper_ExecutePackageBegin(object sender, ExecutePackageBeginEventArgs e)
        {
            MainApp.Dispatcher.Invoke<string>(() => { return FileStatus.Text = ""; });
            // Check if we're about to execute the related bundle
            if (e.PackageId == BundleInfo.Id)
            {
                MainApp.Dispatcher.Invoke<string>(() => { return Status.Text = string.Format("Updating bundle {0}", BundleInfo.DisplayName); });
                Manager.Log("Updating bundle: {0}", BundleInfo.DisplayName);
            }
            else if (PackageInfo.ContainsKey(e.PackageId))
            {
                CurrentPackage = e.PackageId;
                CurrentFileProgress = 0;

                // We found this packageId in the original list of packages in the package
                // so we are changing the product
                var currentAction = Enum.GetName(typeof(LaunchAction), Action);
                // The position counts from one, so with three packages the second shows "2 of 3".
                string packageMessage = string.Format("{0}ing package {1} ({2} of {3})",
                    currentAction,
                    PackageInfo[e.PackageId].DisplayName,
                    PackageInfo.Keys.ToList().IndexOf(e.PackageId) + 1,
                    PackageInfo.Count);

                MainApp.Dispatcher.Invoke(() => Status.Text = packageMessage);
                Manager.Log(packageMessage);
            }
            else
            {
                // For updates or patches, we'll find the packageId listed as the ProductCode
                // of a package that is already installed; any other id (a related bundle) is shown as it is
                var upgradeInfo = PackageInfo.FirstOrDefault(p => p.Value.ProductCode == e.PackageId);

                MainApp.Dispatcher.Invoke(() => Status.Text = string.Format("Updating package {0}", upgradeInfo.Key ?? e.PackageId));
                Manager.Log("Updating package: {0} ({1} of {2})", upgradeInfo.Key ?? e.PackageId, PackageInfo.Keys.ToList().IndexOf(upgradeInfo.Key) + 1, PackageInfo.Count);
            }
        }

        // Combined with Bootstrapper_ExecuteMsiMessage, we obtain the order and number of DisplayName column of File table entries
        // This lets us correctly parse the original DisplayName column into file name, file size, and directory
        private void Bootstrapper_ExecuteMsiMessageParseFileInfo(object sender, ExecuteMsiMessageEventArgs e)
        {
            // Only the InstallFiles ActionStart message carries the field template, for example
            // "File: [1], Directory: [9], Size: [6]". Its bracketed numbers are 1-based, hence the
            // decrements below. Data[2] is read even though only two items are guaranteed.
            if (e.Data.Count < 2
                || e.MessageType != InstallMessage.ActionStart
                || e.Data[0] != "InstallFiles")
            {
                return;
            }

            var fileActionDataFormat = e.Data[2];
            Regex fileRegex = new Regex(@"File:\s+\[(\d+)]", RegexOptions.IgnoreCase);
            var match = fileRegex.Match(fileActionDataFormat);
            if (match.Success)
            {
                int.TryParse(match.Groups[1].Value, out OffsetInfo.FileOffset);
                OffsetInfo.FileOffset--; // Decrement index for weirdness in Wix InstallFields
            }

            Regex dirRegex = new Regex(@"Directory:\s+\[(\d+)]", RegexOptions.IgnoreCase);
            match = dirRegex.Match(fileActionDataFormat);
            if (match.Success)
            {
                int.TryParse(match.Groups[1].Value, out OffsetInfo.DirOffset);
                OffsetInfo.DirOffset--; // Decrement index for weirdness in Wix InstallFields
            }

            Regex sizeRegex = new Regex(@"Size:\s+\[(\d+)]", RegexOptions.IgnoreCase);
            match = sizeRegex.Match(fileActionDataFormat);
            if (match.Success)
            {
                int.TryParse(match.Groups[1].Value, out OffsetInfo.SizeOffset);
                OffsetInfo.SizeOffset--; // Decrement index for weirdness in Wix InstallFields
            }
        }

        private void Bootstrapper_ExecuteMsiMessage(object sender, ExecuteMsiMessageEventArgs e)
        {
            if (e.Data.Count == 0)
            {
                return;
            }

            bool firstMessageLine = e.MessageType == InstallMessage.ActionStart;
            if (firstMessageLine)
            {
                CurrentInstallAction = e.Data[0];
                // ActionStart resets the file line to the action description. Later ActionData
                // lines may overwrite it.
                Manager.Dispatcher.Invoke<string>(() => { return FileStatus.Text = e.Data.Count > 1 ? e.Data[1] : ""; });
                return;
            }

            if (Action != LaunchAction.Uninstall)
            {
                // Integer arithmetic: 3000 of 12000 bytes gives 25. Uninstall is excluded because
                // it adds no file sizes; the engine's execute progress drives the bar then.
                Manager.Dispatcher.Invoke<double>(() => { return Progress.Value = 100 * CurrentFileProgress / PackageInfo[CurrentPackage].InstallSize; });
            }

            // Only interested in file progress
            if (e.MessageType != InstallMessage.ActionData)
            {
                return;
            }

            if (CurrentInstallAction == "InstallFiles")
            {
                // All three indices must exist in this row before any of them is read.
                if (e.Data.Count <= OffsetInfo.FileOffset)
                {
                    return;
                }
                if (e.Data.Count <= OffsetInfo.SizeOffset)
                {
                    return;
                }
                if (e.Data.Count <= OffsetInfo.DirOffset)
                {
                    return;
                }

                try
                {
                    string fileName = e.Data[OffsetInfo.FileOffset];
                    string fileSize = e.Data[OffsetInfo.SizeOffset];
                    string fileDir = e.Data[OffsetInfo.DirOffset];

                    // The file line is shown relative to the chosen install folder, for example
                    // "bin\app.dll".
                    string outputString = GetRelativePath(Path.Combine(fileDir, fileName), Manager.Bundle.InstallPath);

                    string messageString = string.Format("Installing {0}", outputString);

                    Manager.Dispatcher.Invoke(() => { return FileStatus.Text = messageString; });
                    CurrentFileProgress += Int64.Parse(fileSize);
                }
                catch (Exception except)
                {
                    Manager.Log("Unexpected exception in ExecuteMsiMessage");
                    Manager.Log(except.Message);
                }
            }
        }

        private void Bootstrapper_ResolveSource(object sender, ResolveSourceEventArgs e)
        {
            Manager.Log("Calling ResolveSource: {0}, {1}", e.PackageOrContainerId, e.DownloadSource);
            if (DownloadCount == null)
            {
                DownloadCount = new Dictionary<string, int>();
            }
            if (!DownloadCount.ContainsKey(e.PackageOrContainerId))
            {
                DownloadCount[e.PackageOrContainerId] = 0;
            }
            // Post-increment: the first four calls (counts 0 to 3 before incrementing) download,
            // and the fifth cancels the acquisition.
            if (DownloadCount[e.PackageOrContainerId]++ >= 3)
            {
                e.Result = Result.Cancel;
            }
            else
            {
                e.Result = Result.Download;
            }
        }
    }
}
