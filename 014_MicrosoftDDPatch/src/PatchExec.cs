/*
 * Drives the patch executable from the command line. Main first signals a named event to the
 * launching process, then parses switches into flags and paths and rejects unknown or conflicting
 * ones with a usage box. It then runs the list, extract and install steps in that fixed order and
 * returns the exit code of the chosen action. The manifest is loaded lazily from an embedded
 * resource or a local file, and it is cached in a static field that every read of Manifest shares.
 * Resources come from the entry assembly, either directly or unpacked from an embedded cabinet.
 * Manifest deserialization passes each type name through a binder that rejects types outside a
 * small allowed set.
 */
using System;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using Microsoft.Cab;
using Microsoft.Cab.MiniExtract;
using WindowsInstaller = Microsoft.WindowsInstaller;
using IOPath = System.IO.Path;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Microsoft.DDPatch
{
    /// <summary>
    /// Main class for PatchExec
    /// </summary>
    public class PatchExec
    {
        // needed for SignalLaunchComplete
        private const uint EVENT_MODIFY_STATE = 0x00000002;

        /// <summary>
        /// Cached result of the Manifest getter; it stays null until a load succeeds, and from then
        /// on every read returns this same instance.
        /// </summary>
        private static PatchManifest manifest;
        
        #region Kernel imports

        /// <summary>
        /// These imports are used only by SignalLaunchComplete, to open, set and release the named
        /// launch event.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError=true)]
        private static extern IntPtr OpenEvent(uint dwDesiredAccess, bool bInheritHandle, string name);
        [DllImport("kernel32.dll", SetLastError=true)]
        private static extern bool SetEvent(IntPtr hEvent);
        [DllImport("kernel32.dll", SetLastError=true)]
        private static extern bool CloseHandle(IntPtr hObject);
        #endregion

        /// <summary>
        /// Every member is static, so the private constructor keeps the class from being
        /// instantiated.
        /// </summary>
        private PatchExec()
        {
        }

        #region Private methods

        /// <summary>
        /// Displays command-line usage in a message box
        /// </summary>
        private static void Usage()
        {
            string title;
           System.IO.StringWriter writer = new System.IO.StringWriter();
            PatchManifest manifest = Manifest;

            // When the title is known it becomes the box caption and an "Options:" heading is
            // written; otherwise the caption itself is "Options" and no heading is added.
            if (manifest.PatchTitle.ToString() != null)
            {
                title = manifest.PatchTitle.ToString();
                writer.WriteLine("Options:");
                writer.WriteLine();
            }
            else
                title = "Options";

                        writer.WriteLine("/?  --  Show this information");
            writer.WriteLine("/I  --  Install (default action)");
            // Main accepts /U whether or not this flag is set; the flag only decides whether the
            // switch is listed here.
            if(Manifest.Uninstallable)
                writer.WriteLine("/U  --  Uninstall (if installed)");
            writer.WriteLine("/Q  --  Quiet mode");
            writer.WriteLine("/Xp[:path]  --  Extract MSP");
 
  
                     MessageBox.Show(null, writer.ToString(), title,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Displays administrative command-line usage in a message box
        /// </summary>
        private static void AdminUsage()
        {
            string title;
            System.IO.StringWriter writer = new System.IO.StringWriter();
            PatchManifest manifest = Manifest;

            if (manifest.PatchTitle.ToString() != null)
            {
                title = manifest.PatchTitle.ToString();
                writer.WriteLine("Administrative Options:");
                writer.WriteLine();
            }
            else
                title = "Administrative Options";

                        writer.WriteLine("Admin options not yet implemented.");
            writer.WriteLine("For admin functionality, extract the MSP using /Xp[:path]");

          
            MessageBox.Show(null, writer.ToString(), title,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Entry point

        /// <summary>
        /// Main entry point for PatchExec
        /// </summary>
        /// <param name="args">Command-line arguments</param>
        /// <returns>Return code</returns>
        public static int Main(string[] args)
        {
            // signal the launching setup that this process has started
            SignalLaunchComplete();

            // Reading the manifest before parsing means a deserialization failure ends Main with
            // an exception before any switch is acted on.
            PatchManifest manifest = Manifest;

            // Several switches may be combined on one command line, and each step after parsing
            // runs on its own for whichever of these values are set.
            bool extractPatch = false, 
                install = false, uninstall = false,
                quiet = false;
            string extractPath = null;
            bool listDetails = false, listProducts = false, listFiles = false;
            string extractManifestPath = null,
                extractMspPath = null,
                extractFilesPath = null,
                adminPath = null;
            
            // loop through command-line arguments
            foreach(string arg in args)
            {
                // make sure this is a valid argument type
                if(arg[0] != '/' && arg[0] != '-')
                {
                    // An argument that does not start with '/' or '-' stops parsing with usage and
                    // -1, so nothing runs, even for switches already seen.
                    Usage();
                    return -1;
                }

                // get a case-insensitive character code to compare against
                // argument specifiers
                switch(Char.ToLower(arg[1], CultureInfo.CurrentUICulture))

                {
                // show help
                case '?':
                    Usage();
                    return 0;

                // these are for extracting MSPs and MSTs
                case 'c':
                    // /C alone does nothing; the extraction below also needs the directory given
                    // by /T:path.
                    extractPatch = true;
                    break;
                case 't':
                    // /T must be written as /T:path with a non-empty path. For example,
                    // "/t:C:\out" gives extractPath "C:\out", while "/t" or "/t:" shows usage and
                    // returns -1.
                    if(arg.Length > 3 && arg[2] == ':')
                        extractPath = arg.Substring(3);
                    else
                    {
                        Usage();
                        return -1;
                    }
                    break;

                // default actions
                case 'i':
                    install = true;
                    break;
                case 'u':
                    uninstall = true;
                    break;
                case 'q':
                    quiet = true;
                    break;

                // patch list options
                case 'l':
                    // /L takes a second letter: /LD for details, /LP for products and /LF for
                    // files; any other letter shows usage.
                    switch(Char.ToLower(arg[2], CultureInfo.CurrentUICulture))
                    {
                    case 'd':
                        listDetails = true;
                        break;
                    case 'p':
                        listProducts = true;
                        break;
                    case 'f':
                        listFiles = true;
                        break;
                    default:
                        Usage();
                        return -1;
                    }
                    break;

                // extract the patch resources
                case 'x':
                    string path;
                    // The letter after X picks what to extract, and a colon at index 3 starts the
                    // path. "/xp:C:\out" sends "C:\out" to the MSP extraction. A bare "/xp" gives
                    // an empty path, which the extraction methods treat as a request for a save
                    // dialog. "/x" alone fails both tests and shows usage.
                    if(arg.Length == 3) path = ""; // save dialog
                    else if(arg.Length > 3 && arg[3] == ':') 
                        path = arg.Substring(4);
                    else
                    {
                        Usage();
                        return -1;
                    }

                    switch(Char.ToLower(arg[2], CultureInfo.CurrentUICulture))
                    {
                    case 'm':
                        extractManifestPath = path;
                        break;
                    case 'p': 
                        extractMspPath = path;
                        break;
                    case 'f':
                        extractFilesPath = path;
                        break;
                    default:
                        Usage();
                        return -1;
                    }
                    break;

                // administrative actions
                case 'a':
                    // "/a?" shows the admin help and exits with 0. A bare "/a" leaves adminPath
                    // empty, "/a:path" takes the rest as the path, and anything else shows the
                    // admin help with -1.
                    if(arg.Length > 2 && arg[2] == '?')
                    {
                        AdminUsage();
                        return 0;
                    }
                    else if(arg.Length == 2 || arg[2] == 0) 
                        adminPath = ""; // folder dialog
                    else if(arg[2] == ':') 
                        adminPath = arg.Substring(3);
                    else 
                    {
                        AdminUsage();
                        return -1;
                    }
                    break;

                // Unknown switch letters stop parsing with usage and -1.
                default:
                    Usage();
                    return -1;
                }
            }

            // intelligently default action to install:
            // set install to true if it wasn't set and no
            // recognized actions were seen
            if(args.Length == 0 || 
                (args.Length == 1 && quiet == true))
                install = true;

            // check for conflicting actions
            if((install == true &&
                uninstall == true) ||
                (uninstall == true &&
                adminPath != null) ||
                (adminPath != null &&
                (install == true ||
                uninstall == true)))
            {
                // Install is implied only for an empty command line or a lone /Q, so "/q /c
                // /t:C:\out" extracts without installing. Install together with uninstall, or /A
                // together with either, is rejected here before any list, extract or action step
                // runs.
                Usage();
                return -1;
            }

            // show the list options
            if(listDetails)
                PatchInfo.ListDetails();
            // Each list call shows its own modal box, so several /L switches show their boxes one
            // after another in the order details, products, files, and all of them before any
            // extraction.
            if(listProducts)
                PatchInfo.ListProducts();
            if(listFiles)
                PatchInfo.ListFiles();

            // extract the patch stuff
            if(extractPatch == true && extractPath != null)
            {
                // create the extract directory if it doesn't
                // already exist
                if(!Directory.Exists(extractPath))
                    Directory.CreateDirectory(extractPath);

                // if this is normal patch, extract manifest too
                if(Manifest.PatchTitle.ToString() != null)
                    PatchExtraction.ExtractManifest(extractPath);

                // extract the database patch
                PatchExtraction.ExtractPatch(extractPath, null);
            }
            // Each /X target runs independently after the /C /T extraction; an empty path makes
            // the extraction method ask with a save dialog.
            if(extractManifestPath != null)
                PatchExtraction.ExtractManifest(extractManifestPath);
            if(extractMspPath != null)
                PatchExtraction.ExtractPatch(extractMspPath, null);
            if(extractFilesPath != null)
                PatchExtraction.ExtractFiles(extractFilesPath);

            // do actions
            if(install)
                return PatchInstallation.Install(quiet);
            else if(uninstall)
                return PatchInstallation.Uninstall(quiet);
            else if(adminPath != null)
                return PatchInstallation.AdminInstall(adminPath, quiet);
            else
                return 0;
        }
        #endregion

        /// <summary>
        /// Called first in Main, so the signal goes out before any message box can block. The event
        /// is opened with only modify-state access, which is the right SetEvent needs.
        /// </summary>
        private static void SignalLaunchComplete()
        {
            // setup.exe doesn't wait for the process to end,
            // so tell it through the named event that
            // the launch has completed.
            IntPtr hEvent = PatchExec.OpenEvent(EVENT_MODIFY_STATE, false, "ShadowLaunchEvent");
            PatchExec.SetEvent(hEvent);
            PatchExec.CloseHandle(hEvent);
        }

        /// <summary>
        /// Reads from the entry assembly, the executable that started the process, which need not
        /// be this class's assembly. A missing resource yields null rather than an exception.
        /// </summary>
        public static Stream GetResourceStream(string name)
        {
            if(name == null)
                throw new ArgumentNullException("name");
            
            Stream stream = Assembly.GetEntryAssembly()
                .GetManifestResourceStream(name);
            return stream;
        }

        /// <summary>
        /// Opens the cabinet resource cabName and extracts the entry name from it. The cabinet
        /// resource stream is closed once Extract returns, and null comes back without calling
        /// Extract when the cabinet resource is absent.
        /// </summary>
        public static Stream GetCabbedResourceStream(string cabName, string name)
        {
            Stream stream = GetResourceStream(cabName);
            if(stream == null)
                return null;
            using(stream)
                return Cabinet.Extract(stream, name);
        }

        /// <summary>
        /// The resource stream manifest.dat, if it exists.
        /// </summary>
        public static PatchManifest Manifest
        {
            // The lookup tries the embedded manifest.dat resource, then a manifest.dat file in the
            // current working directory, then an empty PatchManifest. A successful result is
            // cached. If deserialization throws, nothing is cached, so the next read tries again.
            get
            {
                if(manifest == null)
                {
                    Stream manifestStream = GetResourceStream("manifest.dat");
                    if (manifestStream == null && System.IO.File.Exists("manifest.dat"))
                        manifestStream = System.IO.File.OpenRead("manifest.dat");
                    if (manifestStream != null)
                    {
                        using(manifestStream)
                        {
                            BinaryFormatter formatter = new BinaryFormatter();
                            // The binder resolves every type named in the stream while
                            // BinaryFormatter reads it; a rejected type throws
                            // SerializationException and aborts the whole load.
                            formatter.Binder = new ManifestBinder();
                            manifest = (PatchManifest)
                                formatter.Deserialize(manifestStream);
                        }
                    }
                    else
                        manifest = new PatchManifest();
                }

                return manifest;
            }
        }

        /// <summary>
        /// Limits manifest deserialization to this assembly's types
        /// and basic framework types
        /// </summary>
        private sealed class ManifestBinder : SerializationBinder
        {
            /// <summary>
            /// Types are resolved by simple assembly name, only from this assembly or mscorlib; a
            /// type from any other assembly stays null and is rejected below.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Assembly ownAssembly = typeof(PatchManifest).Assembly;
                string simpleName = new AssemblyName(assemblyName).Name;
                Type type = null;
                if(simpleName == ownAssembly.GetName().Name)
                    type = ownAssembly.GetType(typeName);
                else if(simpleName == "mscorlib")
                    type = typeof(object).Assembly.GetType(typeName);

                // Arrays and other types with an element type are judged by their innermost
                // element type, so string[][] is checked as string and passes.
                Type elementType = type;
                while(elementType != null && elementType.HasElementType)
                    elementType = elementType.GetElementType();

                // Allowed types are those from this assembly, primitives, string, and types whose
                // namespace is exactly System.Collections, such as ArrayList.
                // System.Collections.Generic types fail that exact comparison. System.DateTime
                // resolves from mscorlib but is neither primitive nor string, so it is rejected.
                if(elementType == null ||
                    !(elementType.Assembly == ownAssembly ||
                    elementType.IsPrimitive ||
                    elementType == typeof(string) ||
                    elementType.Namespace == "System.Collections"))
                    throw new SerializationException(
                        "Unexpected type in manifest: " + typeName);

                return type;
            }
        }
    }
}
