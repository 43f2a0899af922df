/*
 * Builds the text shown by the /L switches. Each public method writes lines into a StringWriter
 * from the cached PatchExec.Manifest, then shows the result in an information box captioned with
 * the patch title. ListDetails uses the manifest alone. ListProducts and ListFiles also ask
 * Windows Installer for installed products, versions, languages and locations.
 * GetInstalledComponentLocation serves ListFiles by turning a component ID into the folder of the
 * component's locally installed path.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections;
using System.Windows.Forms;
using WindowsInstaller = Microsoft.WindowsInstaller;

namespace Microsoft.DDPatch
{
    /// <summary>
    /// Provides the command-line patch information APIs (/List...)
    /// </summary>
    class PatchInfo
    {
        /// <summary>
        /// Every member is static, so the private constructor keeps the class from being
        /// instantiated.
        /// </summary>
        private PatchInfo()
        {
        }

        #region Public methods

        /// <summary>
        /// Lists details about the patch
        /// </summary>
        public static void ListDetails()
        {
            // The output is the title, then the KB article line only when that field is non-null,
            // then ID and GUID separated by two spaces, as "PatchId  PatchGuid", and finally
            // "uninstallable" when that flag is set.
            TextWriter writer = new StringWriter();
            PatchManifest manifest = PatchExec.Manifest;
            
            writer.WriteLine(manifest.PatchTitle);
            if(manifest.KbArticle != null)
                writer.WriteLine(manifest.KbArticle);
            writer.WriteLine("{0}  {1}", manifest.PatchId, manifest.PatchGuid);
            if(manifest.Uninstallable)
                writer.WriteLine("uninstallable");
            MessageBox.Show(null, writer.ToString(), manifest.PatchTitle.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Lists the target products
        /// </summary>
        public static void ListProducts()
        {
            TextWriter writer = new StringWriter();
            PatchManifest manifest = PatchExec.Manifest;
            // The installed product codes are fetched once and reused for every target's
            // membership test.
            string[] installedProducts = WindowsInstaller.Installer.Products;

            // list the target products
            foreach(TargetProduct product in manifest.TargetProducts)
            {
                writer.WriteLine(product.ProductCode);
                writer.WriteLine(product.Name);
                if(product.Version != null)
                    writer.WriteLine("TargetVersions={0}", product.Version);
                if(product.Language != null)
                    writer.WriteLine("TargetLanguages={0}", product.Language);

                // Codes are compared as exact strings through IList.Contains, so a difference in
                // letter case between the manifest and the installed code counts as not installed.
                if(((IList)installedProducts).Contains(product.ProductCode))
                {
                    // Installed details are written only when Windows Installer reports an install
                    // location; otherwise the product's block ends with the manifest fields.
                    string installLocation = WindowsInstaller.Installer.ProductInfo(product.ProductCode,
                        WindowsInstaller.InstallProperty.InstallLocation);
                    if(installLocation != null)
                    {
                        string installedVersion = WindowsInstaller.Installer.ProductInfo(product.ProductCode,
                            WindowsInstaller.InstallProperty.Version);
                        string installedLanguage = WindowsInstaller.Installer.ProductInfo(product.ProductCode,
                            WindowsInstaller.InstallProperty.Language);
                        
                        writer.WriteLine("InstalledVersion={0}", installedVersion);
                        writer.WriteLine("InstalledLanguage={0}", installedLanguage);
                        writer.WriteLine("InstalledLocation={0}", installLocation);
                    }
                }

                // A blank line separates one product's block from the next.
                writer.WriteLine();
            }
            MessageBox.Show(null, writer.ToString(), manifest.PatchTitle.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Lists the target files
        /// </summary>
        public static void ListFiles()
        {
            TextWriter writer = new StringWriter();
            PatchManifest manifest = PatchExec.Manifest;
            string[] installedProducts = WindowsInstaller.Installer.Products;

            // list the target files
            foreach(TargetFile file  in manifest.TargetFiles)
            {
                writer.WriteLine("{0}  {1}{2}", file.FileName,
                    file.UpgradeVersion == null || file.UpgradeVersion.Version == null ? "" :
                    file.UpgradeVersion.Version,
                    file.UpgradeVersion == null || file.UpgradeVersion.Language == null ? "" :
                    " (" + file.UpgradeVersion.Language + ")");

                if(file.TargetVersions != null)
                {
                    writer.WriteLine("(binary patch)");

                    // Versions and languages are gathered without duplicates and in first-seen
                    // order. Targets 1.0/1033, 1.0/1031 and 1.1/1033 print TargetVersions=1.0,1.1
                    // and TargetLanguages=1033,1031.
                    ArrayList targetVersions = new ArrayList();
                    ArrayList targetLanguages = new ArrayList();
                    foreach(FileVersion targetVersion in file.TargetVersions)
                    {
                        if(targetVersion.Version != null &&
                            !targetVersions.Contains(targetVersion.Version))
                            targetVersions.Add(targetVersion.Version);
                        if(targetVersion.Language != null &&
                            !targetLanguages.Contains(targetVersion.Language))
                            targetLanguages.Add(targetVersion.Language);
                    }
                    if(targetVersions.Count > 0)
                        writer.WriteLine("TargetVersions=" +    
                            string.Join(",", (string[])targetVersions.ToArray(typeof(string))));
                    if(targetLanguages.Count > 0)
                        writer.WriteLine("TargetLanguages=" +    
                            string.Join(",", (string[])targetLanguages.ToArray(typeof(string))));
                }

                // Installed details need a component ID that resolves to a local folder, which is
                // then joined with the file name.
                if(file.Component != null)
                {
                    string file_path = GetInstalledComponentLocation(file.Component);
                    if(file_path != null)
                    {
                        file_path = Path.Combine(file_path, file.FileName);

                        writer.WriteLine("InstalledLocation={0}", file_path);

                        // The installed version and language are queried only when the manifest
                        // has an upgrade value to show beside them, and empty results are not
                        // printed.
                        if(file.UpgradeVersion != null && file.UpgradeVersion.Version != null)
                        {
                            string installedVersion = WindowsInstaller.Installer.FileVersion(file_path);
                            if(installedVersion.Length > 0)
                                writer.WriteLine("InstalledVersion={0}", installedVersion);
                        }

                        if(file.UpgradeVersion != null && file.UpgradeVersion.Language != null)
                        {
                            string installedLanguage = WindowsInstaller.Installer.FileLanguage(file_path);
                            if(installedLanguage.Length > 0)
                                writer.WriteLine("InstalledLanguage={0}", installedLanguage);
                        }
                    }
                }
            }
            MessageBox.Show(null, writer.ToString(), manifest.PatchTitle.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Component helper methods

        private static string GetInstalledComponentLocation(string componentId)
        {
            string path = null;

            // Each client product that reports the component as installed locally overwrites path,
            // so the last such client in enumeration order wins; null means no client has the
            // component locally.
            string[] clientProducts = WindowsInstaller.Installer.ComponentClients(componentId);
            foreach(string productCode in clientProducts)
            {
                WindowsInstaller.InstallState compState = WindowsInstaller.Installer
                    .ComponentState(productCode, componentId);
                if(compState == WindowsInstaller.InstallState.Local)
                    path = WindowsInstaller.Installer.ComponentPath(productCode, componentId);
            }

            // A file path is cut after its last backslash to give its folder: "C:\App\bin\a.dll"
            // becomes "C:\App\bin\", and a path with no backslash becomes empty. Paths that
            // already end in a backslash or start with "0" are returned unchanged.
            if(path != null && !path.StartsWith("0") && !path.EndsWith("\\"))
            {
                int lastSlashIndex = path.LastIndexOf('\\') + 1;
                path = path.Substring(0, lastSlashIndex);
            }

            return path;
        }
        #endregion
    }
}
