using System;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;
using WindowsInstaller = Microsoft.WindowsInstaller;

namespace Microsoft.DDPatch
{
    /// <summary>
    /// Provides the installation and uninstallation methods
    /// </summary>
    class PatchInstallation
    {
        #region Kernel/User APIs

        /// <summary>
        /// Windows Installer message text shown as the reboot prompt after a 3010 result.
        /// </summary>
        const int MSIMSG_REBOOT_PROMPT = 1703;

        [DllImport("user32.dll", SetLastError=true)]
        static extern bool ExitWindowsEx(uint flags, uint reason);

        // used for declaring the privilege stuff
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        struct OneTokenPrivilege
        {
            /// <summary>
            /// Mirrors TOKEN_PRIVILEGES with exactly one entry. Pack=1 keeps Luid at offset 4, as
            /// in the native layout (4 + 8 + 4 = 16 bytes). Default packing would align the long to
            /// offset 8.
            /// </summary>
            public uint Count;
            public long Luid;
            public uint Attributes;
        }

        [DllImport("advapi32.dll", SetLastError=true)]
        static extern bool OpenProcessToken(IntPtr processHandle,
            uint desiredAccess, out IntPtr tokenHandle);

        const uint TOKEN_ADJUST_PRIVILEGES = 32,
            TOKEN_QUERY = 8;

        // the shutdown flag constants
        const int ERROR_SUCCESS_REBOOT_REQUIRED = 3010;
        /// <summary>
        /// EWX_REBOOT restarts without another prompt. The reason flags record application
        /// maintenance as the cause.
        /// </summary>
        const uint EWX_REBOOT = 2,
            SHTDN_REASON_MAJOR_APPLICATION = 0x00040000,
            SHTDN_REASON_MINOR_MAINTENANCE = 0x00000001;

        // privilege stuff
        [DllImport("advapi32.dll", SetLastError=true)]
        static extern bool LookupPrivilegeValue(string systemName, string name,
            out long luid);
        const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
        const uint SE_PRIVILEGE_ENABLED  = 0x00000002;

        [DllImport("advapi32.dll", SetLastError=true)]
        static extern bool AdjustTokenPrivileges(IntPtr tokenHandle,
            bool disableAllPrivileges, ref OneTokenPrivilege newState,
            uint bufferLength, IntPtr previousState, uint returnLength);
        #endregion

        private PatchInstallation()
        {
        }

        #region Public methods

        /// <summary>
        /// Performs the patch installation
        /// </summary>
        public static int Install(bool quiet)
        {
            // extract the patch to a temporary file
            string tempFile = Path.GetTempFileName();
            string lastPatchedProductName = "";
            int errorCode;
            // GetTempFileName has created an empty file. It is not a directory, so ExtractPatch
            // writes the MSP to that name. The finally block deletes it even if extraction or
            // msiexec throws.
            try
            {
                TargetProduct[] targetProducts = GetTargetProducts();
                PatchExtraction.ExtractPatch(tempFile, targetProducts);
                errorCode = ApplyPatchToInstalledProducts(tempFile, targetProducts,
                    quiet, out lastPatchedProductName);
            }
            finally
            {
                File.Delete(tempFile);
            }

            // if we need to reboot, prompt them first, if required.
            if(errorCode == ERROR_SUCCESS_REBOOT_REQUIRED &&
                !quiet)
            {
                // An empty string fills field [1] and the product name fills field [2] of the
                // message template. In quiet mode there is no prompt, and 3010 is returned without
                // a restart.
                string msg = GetMsiMessage(MSIMSG_REBOOT_PROMPT, "", lastPatchedProductName);

                if(MessageBox.Show(null, msg, lastPatchedProductName,
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // restart windows, finally
                    RestartWindows();
                }
            }

            return errorCode;
        }
	
        /// <summary>
        /// Applies an .msp file to each matching installed target product
        /// </summary>
        /// <param name="mspFile"></param>
        /// <returns>The error code from the patch operation.</returns>
        static int ApplyPatchToInstalledProducts(string mspFile, TargetProduct[] targetProducts,
            bool quiet, out string lastPatchedProductName)
        {
            lastPatchedProductName = "";

            bool foundProducts = false;
            bool rebootRequired = false;
            // Each matching installed product gets its own msiexec run. A 3010 result is folded
            // into 0 so the loops go on, then restored after them. Any other non-zero code stops
            // both loops and is returned.
            int errorCode = 0;
            foreach(TargetProduct targetProduct in targetProducts)
            {
                // enumerate the target's installed products
                foreach(string installedProduct in WindowsInstaller.Installer.Products)
                {
                    // check the relevant product info
                    if(installedProduct == targetProduct.ProductCode &&
                        ValidateTargetProductVersion(installedProduct, targetProduct.Version) &&
                        ValidateTargetProductLanguage(installedProduct, targetProduct.Language) &&
                        ValidateTargetProductUpgradeCode(installedProduct, targetProduct.UpgradeCode))
                    {
                        // The name of the last matched product becomes the reboot prompt title.
                        lastPatchedProductName = WindowsInstaller.Installer.ProductInfo(installedProduct,
                            WindowsInstaller.InstallProperty.ProductName);

                        foundProducts = true;

                        // target the patch at this installed product
                        using(WindowsInstaller.SummaryInfo sumInfo = 
                            WindowsInstaller.Installer.SummaryInformation(mspFile, 1))
                        {
                            // Template is narrowed to this one product code (one property
                            // updated). The same temporary MSP is rewritten before each run.
                            sumInfo.Template = installedProduct;
                            sumInfo.Persist();
                        }

                        // apply the patch and terminate loops on error
                        errorCode = ApplyPatch(mspFile, quiet);
                        if(errorCode == ERROR_SUCCESS_REBOOT_REQUIRED)
                        {
                            rebootRequired = true;
                            errorCode = 0;
                        }
                        if(errorCode != 0)
                            break;
                    }
                }
                if(errorCode != 0)
                    break;
            }
            // continue if no errors (or only errors due to reboot requirement)
            if(errorCode == 0)
            {
                // When nothing matched, the patch is applied once with the product list written by
                // ExtractPatch, and that result replaces errorCode.
                if(rebootRequired == true)
                    errorCode = ERROR_SUCCESS_REBOOT_REQUIRED;
                // no matching product was found, so apply the patch as it is
                if(!foundProducts)
                    errorCode = ApplyPatch(mspFile, quiet);
            }

            return errorCode;
        }

        /// <summary>
        /// Gets the target products that are valid
        /// </summary>
        static TargetProduct[] GetTargetProducts()
        {
            // ModifyTargetInfo changes the TargetProduct objects that PatchExec.Manifest caches,
            // so the mutations persist for later readers in this process. Disabled is checked
            // after mutating because a mutation can set it.
            ArrayList targetProducts = new ArrayList();
            foreach(TargetProduct targetProduct in PatchExec.Manifest.TargetProducts)
            {
                ModifyTargetInfo(targetProduct);
                if(targetProduct.Disabled != bool.TrueString)
                    targetProducts.Add(targetProduct);
            }
            return (TargetProduct[])targetProducts.ToArray(typeof(TargetProduct));
        }

        /// <summary>
        /// Modifies the target product per the mutations
        /// </summary>
        static void ModifyTargetInfo(TargetProduct targetProduct)
        {
            // Mutations apply in order, so a later matching mutation of the same field overrides
            // an earlier one. A mutation with null Conditions never applies, and an unknown Field
            // is ignored.
            if(targetProduct.Mutations != null)
            {
                // mutate based on the conditions
                bool addFinal;
                foreach(TargetProductMutation targetMutation in targetProduct.Mutations)
                {
                    if(targetMutation.Conditions != null)
                    {
                        addFinal = true;
                        try
                        {
                            for(int i = 0; i < targetMutation.Conditions.Length &&
                                addFinal != false; i++)
                            {
                                // A condition is "Type:Data", split at the first ':' only, for
                                // example "DbRowExists:Table,Query". Conditions are ANDed, and the
                                // loop stops at the first false. A condition with no ':' throws on
                                // condition[1], and the catch below drops the mutation.
                                string[] condition = targetMutation.Conditions[i]
                                    .Split(new char[] {':'}, 2);
                                addFinal &= CheckMutationCondition(
                                    targetProduct.ProductCode, 
                                    condition[0].Trim(), condition[1].Trim());
                            }
                        }
                        // in case the assembly doesn't exist or something bad
                        // happens with the condition, just abort the mutation
                        catch(Exception ex)
                        {
                            addFinal = false;
                        }

                        // mutate the field values
                        if(addFinal)
                        {
                            switch(targetMutation.Field)
                            {
                                case "Version":
                                    targetProduct.Version = targetMutation.Value;
                                    break;
                                case "Language":
                                    targetProduct.Language = targetMutation.Value;
                                    break;
                                case "UpgradeCode":
                                    targetProduct.UpgradeCode = targetMutation.Value;
                                    break;
                                case "Disabled":
                                    targetProduct.Disabled = targetMutation.Value;
                                    break;
                                case "Transform":
                                    targetProduct.Transform = targetMutation.Value;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates the target product version. See TargetProduct for
        /// a description of how this works.
        /// </summary>
        /// <returns>True if the installed product's version matches the target.</returns>
        static bool ValidateTargetProductVersion(string productCode, string targetVersion)
        {
            // no check needed
            if(targetVersion == null || targetVersion == "")
                return true;

            // get the product's current version
            string productVersion = WindowsInstaller.Installer.ProductInfo(productCode,
                WindowsInstaller.InstallProperty.VersionString);
            // A product without a VersionString cannot be compared, so it does not match.
            if(productVersion == null)
                return false;

            // check the version
            Version target = new Version(targetVersion.IndexOf('.') < 0 ?
                    targetVersion + ".0" : targetVersion),
                product = new Version(productVersion);
            // System.Version needs two parts, so "5" is parsed as "5.0", but checks counts only
            // the parts the manifest gave. For example, target "5.1" against installed "5.1.2600"
            // compares Major and Minor and matches, while "5.1.3" also compares Build. Revision is
            // never compared.
            int checks = targetVersion.Split('.').Length;
            if(checks > 0 && product.Major != target.Major)
                return false;
            else if(checks > 1 && product.Minor != target.Minor)
                return false;
            else if(checks > 2 && product.Build != target.Build)
                return false;

            return true;
        }

        /// <summary>
        /// Validates the target product language.
        /// </summary>
        /// <returns>True if the value matches.</returns>
        static bool ValidateTargetProductLanguage(string productCode, string targetLanguage)
        {
            // no check needed
            if(targetLanguage == null || targetLanguage == "")
                return true;

            // get the product's current language
            string productLanguage = WindowsInstaller.Installer.ProductInfo(productCode,
                WindowsInstaller.InstallProperty.Language);

            // Exact string comparison of the language as stored, for example "1033". A list such
            // as "1033,1036" matches only that exact string.
            return productLanguage == targetLanguage;
        }

        /// <summary>
        /// Validates the target product UpgradeCode.
        /// </summary>
        /// <returns>True if the value matches.</returns>
        static bool ValidateTargetProductUpgradeCode(string productCode, string targetUpgradeCode)
        {
            // no check needed
            if(targetUpgradeCode == null || targetUpgradeCode == "")
                return true;

            // get the product's cached package
            string productLocalPackage = WindowsInstaller.Installer.ProductInfo(productCode,
                WindowsInstaller.InstallProperty.LocalPackage);
            // The UpgradeCode comes from the Property table of the cached local package. A product
            // with no cached package does not match.
            if(productLocalPackage == null)
                return false;

            using(WindowsInstaller.Database db = WindowsInstaller.Installer.OpenDatabase(
                      productLocalPackage, WindowsInstaller.DatabaseOpenMode.ReadOnly))
            {
                string productUpgradeCode = (string)db.ExecuteScalar("SELECT `Value` FROM `Property` " +
                    "WHERE `Property` = 'UpgradeCode'");

                // This is a case-sensitive string comparison, so the manifest GUID must use the
                // same case as the package.
                return productUpgradeCode == targetUpgradeCode;
            }
        }

        /// <summary>
        /// Checks a target product to see whether a condition exists
        /// in the database.
        /// </summary>
        /// <returns>True if the key exists.</returns>
        static bool CheckMutationCondition(string productCode, string condType, string condData)
        {
            // An assembly that fails to load makes the condition false. Other exceptions reach
            // ModifyTargetInfo, which then drops the mutation.
            switch(condType)
            {
            case "DbRowExists":
                return CheckDbRowExistsCondition(productCode, condData);

            default:
                Assembly assembly;
                try
                {
                    assembly = Assembly.Load(condType);
                }
                catch(Exception ex)
                {
                    assembly = null;
                }
                if(assembly == null)
                    return false;

                return Convert.ToBoolean(assembly.EntryPoint.Invoke(null,
                    new object[] { new string[] { productCode, condData } }));
            }
        }

        /// <summary>
        /// Implements the DbRowExists custom condition function
        /// </summary>
        /// <param name="productCode">The product code of the installed product
        /// to compare against.</param>
        /// <param name="condData">The data in the form of
        /// [Table],[Query]
        /// where [Table] is the name of the table to look in and
        /// [Query] identifies the row that must exist.</param>
        /// <returns>True if the query returns a row.</returns>
        static bool CheckDbRowExistsCondition(string productCode, string condData)
        {
            // condData is "Table,Query", split at the first ',' so the query may itself contain
            // commas. With no comma, pieces[1] throws and ModifyTargetInfo catches it.
            string[] pieces = condData.Split(new char[] {','}, 2);
            string table = pieces[0].Trim(), query = pieces[1].Trim();
            
            string localPackage = WindowsInstaller.Installer.ProductInfo(productCode,
                WindowsInstaller.InstallProperty.LocalPackage);
            if(localPackage == null)
                return false;

            using(WindowsInstaller.Database db = WindowsInstaller.Installer.OpenDatabase(
                      localPackage, WindowsInstaller.DatabaseOpenMode.ReadOnly))
            {
                return db.RowExists(table, query);
            }
        }

        /// <summary>
        /// Applies the given patch by running msiexec and waiting for it to exit.
        /// </summary>
        /// <param name="mspFile">Patch.msp file to apply</param>
        /// <param name="quiet">Run patch in quiet mode</param>
        /// <returns>The error code returned from the Installer</returns>
        static int ApplyPatch(string mspFile, bool quiet)
        {
            // get the path to MSIEXEC -- just hardcode the filename
            // because if COMSPEC isn't trusted, maybe MSIEXEC isn't either
            string msiexecPath = Path.Combine(
                Environment.SystemDirectory, "msiexec.exe");

            // build the command-line arguments
            string commandLine = String.Format(
                CultureInfo.InvariantCulture, 
                "/p \"{0}\" {1}REBOOT=ReallySuppress",
                mspFile,
                quiet ? "/qn " : "");
            
            // run msiexec and wait for it to exit
            ProcessStartInfo info = new ProcessStartInfo(msiexecPath);
            // For example: /p "C:\Temp\tmp1.tmp" /qn REBOOT=ReallySuppress. ReallySuppress stops
            // msiexec from restarting, so it returns 3010 instead, and Install turns that into a
            // prompt.
            info.Arguments = commandLine;
            info.UseShellExecute = false; // so we use this path
            info.WindowStyle = ProcessWindowStyle.Hidden; // no minimized icon because we're running hidden
            Process proc = Process.Start(info);
            // This blocks until msiexec ends. Its exit code is the Windows Installer result: 0,
            // 3010 or an error code.
            proc.WaitForExit();
            return proc.ExitCode;
        }

        /// <summary>
        /// Gets an MSI message given its ID and a number of fields.
        /// </summary>
        /// <param name="msgId">The identifier of the MSI message to lookup.</param>
        /// <param name="fields">The fields necessary for the message.</param>
        /// <returns>The string with all formatters replaced with fields.</returns>
        static string GetMsiMessage(int msgId, params string[] fields)
        {
            // get the message and insert the fields
            string message = WindowsInstaller.Installer.GetErrorMessage(msgId);
            string fieldMessage;
            using(WindowsInstaller.Record record = new
                  WindowsInstaller.Record(1 + fields.Length))
            {
                // Field 0 holds the template, and Record.ToString fills [1], [2] and so on from
                // the fields. Escaped brackets left after formatting are turned back into literal
                // '[' and ']'.
                record[0] = message;
                for(int i = 0; i < fields.Length; i++)
                    record[i + 1] = fields[i];
                fieldMessage = record.ToString();
                fieldMessage = fieldMessage
                    .Replace("[\\[]", "[")
                    .Replace("[\\]]", "]");
            }
            return fieldMessage;
        }

        /// <summary>
        /// Restarts the machine.
        /// </summary>
        static void RestartWindows()
        {
            // enable the required privileges
            if(System.Environment.OSVersion.Platform
                == PlatformID.Win32NT)
            {
                IntPtr tokenHandle;
                // On the NT family ExitWindowsEx needs SeShutdownPrivilege enabled in this token.
                // The restart is attempted whether or not enabling succeeds.
                if(PatchInstallation.OpenProcessToken(Process.GetCurrentProcess()
                    .Handle, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY,
                    out tokenHandle))
                {
                    OneTokenPrivilege newState = new OneTokenPrivilege();
                    newState.Count = 1;
                    newState.Attributes = SE_PRIVILEGE_ENABLED;

                    // A buffer length of 0 with IntPtr.Zero means the previous privilege state is
                    // not returned.
                    if(LookupPrivilegeValue(null, SE_SHUTDOWN_NAME,
                        out newState.Luid))
                        PatchInstallation.AdjustTokenPrivileges(tokenHandle,
                            false, ref newState, 0, IntPtr.Zero, 0);
                }
            }

            // restart the computer, suppressing the dialog this time
            PatchInstallation.ExitWindowsEx(EWX_REBOOT,
                SHTDN_REASON_MAJOR_APPLICATION | SHTDN_REASON_MINOR_MAINTENANCE);
        }
        #endregion

        /// <summary>
        /// Patch uninstallation
        /// </summary>
        public static int Uninstall(bool quiet)
        {
            Console.Out.WriteLine("Uninstall not yet implemented.");
            return -1;
        }

        /// <summary>
        /// Patch administrative installation
        /// </summary>
        public static int AdminInstall(string adminPath, bool quiet)
        {
            Console.Out.WriteLine("Admin mode not yet implemented.");
            return -1;
        }
    }
}
