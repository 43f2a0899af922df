using System;
using System.Collections;
using System.IO;
using Path = System.IO.Path;
using System.Windows.Forms;
using DialogResult = System.Windows.Forms.DialogResult;
using Microsoft.WindowsInstaller;
using Microsoft.Cab.MiniExtract;

namespace Microsoft.DDPatch
{
    /// <summary>
    /// This class does the actual extraction of the MSP
    /// and embedded MSTs
    /// </summary>
    class PatchExtraction
    {
        private PatchExtraction()
        {
        }

        #region Public methods

        /// <summary>
        /// Extracts the manifest.xml resource from this binary.
        /// </summary>
        /// <param name="extractPath">The file or directory to write
        /// the manifest to; empty to ask with a dialog</param>
        public static void ExtractManifest(string extractPath)
        {
            // An empty path opens a save dialog, and cancelling writes nothing. An existing
            // directory gets manifest.xml inside it. Any other value is used as the file name
            // itself.
            if(extractPath == "")
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.FileName = "manifest.xml";
                saveDialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
                saveDialog.DefaultExt = "xml";
                saveDialog.Title = "Extract Manifest";

                if(saveDialog.ShowDialog() != DialogResult.OK)
                    return;

                extractPath = saveDialog.FileName;
            }
            else if(Directory.Exists(extractPath))
                extractPath = Path.Combine(extractPath, "manifest.xml");

            // If the manifest.xml resource is missing, the stream is null and SaveStream throws
            // ArgumentNullException.
            using(Stream manifestStream = PatchExec
                .GetResourceStream("manifest.xml"))
                PatchExtraction.SaveStream(manifestStream, extractPath);
        }

        /// <summary>
        /// Extracts the Patch.MSP file from this binary.
        /// </summary>
        /// <remarks>
        /// All embedded MSTs and files are written out
        /// to a MSP file using the supplied target
        /// product information.
        /// </remarks>
        /// <param name="extractPath">The name of the main
        /// .MSP file to write out</param>
        /// <param name="targetProducts">The target products</param>
        public static void ExtractPatch(string extractPath,
            TargetProduct[] targetProducts)
        {
            PatchManifest manifest = PatchExec.Manifest;

            // The file name is "<PatchId>.msp", for example KB123.msp for PatchId KB123. It is
            // patch.msp only when PatchId is null.
            string patchFileName = "patch.msp";
            if(manifest.PatchId != null)
                patchFileName = manifest.PatchId + ".msp";

            if(extractPath == "")
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.FileName = patchFileName;
                saveDialog.Filter = "Windows Installer Patches (*.msp)|*.msp|All files (*.*)|*.*";
                saveDialog.DefaultExt = "msp";
                saveDialog.Title = "Extract Patch";

                if(saveDialog.ShowDialog() != DialogResult.OK)
                    return;

                extractPath = saveDialog.FileName;
            }
            else if(Directory.Exists(extractPath))
                extractPath = Path.Combine(extractPath, patchFileName);

            // create the new database
            using(Database patchDB = Installer.OpenDatabase(
                extractPath, DatabaseOpenMode.CreateDirect | DatabaseOpenMode.Patchfile))
            {
                // collect the MSPs data
                ArrayList targetProductSummary = new ArrayList();
                // Only the exact string "True" (bool.TrueString) skips a product; "true" does not.
                // Product codes are deduplicated. Transforms are added in manifest order without
                // deduplication.
                ArrayList targetProductTransforms = new ArrayList();

                // normal patch
                foreach(TargetProduct targetProduct in
                    targetProducts != null ? targetProducts :
                    manifest.TargetProducts)
                {
                    // dont' include disabled products
                    if(targetProduct.Disabled == bool.TrueString)
                        continue;

                    // add the product code to the summary
                    if(!targetProductSummary.Contains(
                        targetProduct.ProductCode))
                        targetProductSummary.Add(
                            targetProduct.ProductCode);

                    // add the transform to the database
                    string transformSubStorageName = 
                        "#" + targetProduct.Transform;
                    // A patch carries each transform as a pair: the product transform and its
                    // '#'-prefixed patch transform. Both are read from mst.cab.
                    targetProductTransforms.Add(targetProduct.Transform);
                    targetProductTransforms.Add(transformSubStorageName);

                    // add the streams to the database
                    PatchExtraction.AddStream(patchDB, "_Storages",
                        targetProduct.Transform, targetProduct.Transform, "mst.cab");
                    PatchExtraction.AddStream(patchDB, "_Storages",
                        transformSubStorageName, transformSubStorageName, "mst.cab");
                }
                
                // add the embedded patch archive
                PatchExtraction.AddStream(patchDB, "_Streams",
                    manifest.PatchCabName, "file.cab", null);

                // add the summary property data
                using(SummaryInfo sumInfo = patchDB.SummaryInformation(4))
                {
                    // The 4 passed when opening the summary is the number of properties updated,
                    // matching the four set here. Revision Number holds the patch GUID followed
                    // directly by the GUIDs of the patches it replaces, for example {A}{B}{C} for
                    // {A} replacing {B} and {C}. Null ReplacedPatchGuids adds nothing.
                    sumInfo.RevisionNumber = string.Format(
                        "{0}{1}", manifest.PatchGuid,
                        string.Join("",
                        manifest.ReplacedPatchGuids ?? new string[0]));
                    // Template holds the deduplicated target product codes separated by ';'.
                    sumInfo.Template =
                        string.Join(";", (string[])
                        targetProductSummary.ToArray(typeof(string)));
                    // Last Saved By holds each transform prefixed with ':' and separated by ';'.
                    // For example, transform t1 gives ":t1;:#t1". With no enabled products it is
                    // an empty string.
                    sumInfo.LastSavedBy = 
                        (targetProductTransforms.Count == 0 ? "" : ":") + 
                        string.Join(";:", (string[])
                        targetProductTransforms.ToArray(typeof(string)));
                    sumInfo.WordCount = 3;
                    sumInfo.Persist();
                }

                // The summary is persisted first. Commit then saves the tables and summary before
                // the database is disposed.
                patchDB.Commit();
            }
        }

        /// <summary>
        /// Adds a stream or resource to a MSI database table.
        /// </summary>
        /// <param name="db">The MSI database object</param>
        /// <param name="tableName">The name of the table to insert into</param>
        /// <param name="streamName">The stream to insert</param>
        /// <param name="resourceName">The manifest resource name or resource stream name</param>
        /// <param name="resourceCab">The the manifesrt resource container name</param>
        internal static void AddStream(Database db, string tableName, string streamName, string resourceName,
            string resourceCab)
        {

            // add the transform binary to the database
            using(Record record = new Record(2))
            {
                // resourceCab names an embedded cabinet that holds resourceName. Null means
                // resourceName is itself an embedded resource.
                Stream resourceStream = resourceCab != null ?
                    PatchExec.GetCabbedResourceStream(resourceCab, resourceName) :
                    PatchExec.GetResourceStream(resourceName);
                if(resourceStream == null)
                    throw new FileNotFoundException(
                        "Could not find resource stream: " + resourceName);
                // Record fields are 1-based and bind to the two '?' markers in order: Name, then
                // Data.
                record[1] = streamName;
                record[2] = resourceStream;

                // _Streams and _Storages both have Name and Data columns, so one statement serves
                // either table. The table name is formatted into the SQL, not bound.
                db.Execute(string.Format("INSERT INTO `{0}` " +	
                    "(`Name`, `Data`) VALUES (?, ?)",
                    tableName), record);
            }
        }

        /// <summary>
        /// Deletes the row whose Name equals streamName, bound as a parameter.
        /// </summary>
        internal static void RemoveStream(Database db, string tableName, string streamName)
        {
            using(Record record = new Record(1))
            {
                record[1] = streamName;
                db.Execute(string.Format("DELETE FROM `{0}` WHERE `Name` = ?",
                    tableName), record);
            }
        }

        /// <summary>
        /// Extracts the taskset .MSP(s) to the given path
        /// </summary>
        /// <param name="extractPath">The root path to extract files to</param>
        public static void ExtractFiles(string extractPath)
        {
            MessageBox.Show(null, "Files extraction not yet implemented.", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
 

        /// <summary>
        /// Writes the given stream to the given file path
        /// </summary>
        /// <param name="stream">The stream to write</param>
        /// <param name="file">The path to extract to</param>
        public static void SaveStream(Stream stream, string file)
        {
            if(stream == null)
                throw new ArgumentNullException("stream");

            if(file == null)
                throw new ArgumentNullException("file");

            // write the contents of the resource to the file
            using(FileStream fileStream = System.IO.File.Create(file))
            {
                // MemoryStream.WriteTo writes the whole buffer regardless of Position. Other
                // streams are copied from their current position in 16 KB chunks. File.Create
                // truncates an existing file.
                if(stream is MemoryStream)
                    ((MemoryStream)stream).WriteTo(fileStream);
                else
                {
                    // write the stream
                    byte[] buffer = new byte[16384];
                    int count;
                    while((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                        fileStream.Write(buffer, 0, count);
                }
            }
        }
        #endregion
    }
}
