/*
 * Runs the PatchExec program on a sample patch under a display fixture and checks what it shows,
 * writes and returns. Each test instance owns a fresh temporary folder, created in the constructor
 * and deleted with its contents in Dispose. Run starts the program with an optional
 * installed-products file, a log path for its msiexec calls, and the command-line options. Tests
 * then read the message boxes it shows by their title, compare its exit code, or inspect the files
 * it wrote into the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Zenletia.Tests.PatchExec
{
    /// <summary>Runs of PatchExec on the sample patch (014_MicrosoftDDPatch/sample), as its options ask.</summary>
    public class PatchExecTests : IClassFixture<XvfbDisplay>, IDisposable
    {
        /// <summary>
        /// These are the sample patch's target product codes; a patch's Template line lists them
        /// joined by ';'.
        /// </summary>
        const string Title = "Sample Patch", ProductA = "{AAAAAAAA-0000-4000-8000-000000000001}",
            ProductB = "{BBBBBBBB-0000-4000-8000-000000000002}";
        readonly XvfbDisplay display;
        /// <summary>
        /// A new GUID per test instance keeps each test's output apart from the others' and from
        /// earlier runs.
        /// </summary>
        readonly string temp = Path.Combine(Path.GetTempPath(), "patchexec-" + Guid.NewGuid().ToString("N"));

        public PatchExecTests(XvfbDisplay display)
        {
            this.display = display;
            Directory.CreateDirectory(temp);
        }

        public void Dispose()
        {
            Directory.Delete(temp, true);
        }

        PatchExecRun Run(string products, params string[] args)
        {
            // Every run logs its msiexec calls to the same file in the temp folder, which the
            // install test reads back.
            return new PatchExecRun(display, products, Path.Combine(temp, "msiexec.log"), args);
        }

        [Theory]
        [InlineData("/?", "/Xp[:path]  --  Extract MSP")]
        [InlineData("/A?", "Admin options not yet implemented.")]
        public void HelpOptionsShowTheirUsageBox(string option, string line)
        {
            using(PatchExecRun run = Run(null, option))
            {
                Assert.Contains(line, run.ReadBox(Title));
                Assert.Equal(0, run.Exit());
            }
        }

        [Fact]
        public void ExtractOptionsWriteTheManifestAndThePatch()
        {
            // Each extract option carries its output path after the colon.
            using(PatchExecRun run = Run(null, "/Xm:" + temp + "/manifest.xml", "/Xp:" + temp + "/patch.msp"))
                Assert.Equal(0, run.Exit());

            Assert.Equal(File.ReadAllText(Path.Combine(PatchExecRun.Sample, "manifest.xml")),
                File.ReadAllText(Path.Combine(temp, "manifest.xml")));
            string[] msp = File.ReadAllLines(Path.Combine(temp, "patch.msp"));
            Assert.Contains("RevisionNumber={11111111-2222-4333-8444-000000000001}", msp);
            Assert.Contains("Template=" + ProductA + ";" + ProductB, msp);
            // The transform stored in the patch must match the sample's file byte for byte; the
            // cabinet is checked only by its four-byte "MSCF" signature.
            Assert.Equal(File.ReadAllBytes(Path.Combine(PatchExecRun.Sample, "mst", "#tools.mst")), Row(msp, "#tools.mst"));
            Assert.Equal("MSCF", Encoding.ASCII.GetString(Row(msp, "SamplePatch.cab"), 0, 4));
        }

        [Fact]
        public void CreateOptionExtractsIntoANewFolder()
        {
            string folder = Path.Combine(temp, "new");
            using(PatchExecRun run = Run(null, "/C", "/T:" + folder))
                Assert.Equal(0, run.Exit());

            Assert.True(File.Exists(Path.Combine(folder, "manifest.xml")));
            Assert.Contains("Template=" + ProductA + ";" + ProductB, File.ReadAllLines(Path.Combine(folder, "SamplePatch.msp")));
        }

        [Fact]
        public void ListOptionsShowDetailsThenProductsThenFiles()
        {
            // The three list options give three boxes, read here in the order the options are
            // passed: details, then products, then files.
            using(PatchExecRun run = Run(Path.Combine(PatchExecRun.Sample, "installed-products.ini"), "/LD", "/LP", "/LF"))
            {
                Assert.Contains("SamplePatch  {11111111-2222-4333-8444-000000000001}", run.ReadBox(Title));
                string products = run.ReadBox(Title);
                Assert.Contains(ProductA + "\nSample Product\nTargetVersions=1.0\nTargetLanguages=1033\nInstalledVersion=16781216", products);
                // Unlike ProductA, ProductB's block has no InstalledVersion line and ends with a
                // blank line.
                Assert.Contains(ProductB + "\nSample Tools\nTargetVersions=1.0\nTargetLanguages=1033\n\n", products);
                Assert.Contains("\nsample.txt  ", run.ReadBox(Title));
                Assert.Equal(0, run.Exit());
            }
        }

        [Theory]
        [InlineData("installed-products.ini", ProductA)]
        [InlineData("no-such-file.ini", ProductA + ";" + ProductB)] // no installed products
        public void InstallRunsMsiexecForTheMatchingProductElseOnce(string products, string template)
        {
            using(PatchExecRun run = Run(Path.Combine(PatchExecRun.Sample, products)))
                Assert.Equal(0, run.Exit());

            string[] log = File.ReadAllLines(Path.Combine(temp, "msiexec.log"));
            // Exactly one logged line may be the msiexec call with the /p option and reboot
            // suppression.
            Assert.Single(log, line => line.StartsWith("msiexec [/p] [") && line.EndsWith("] [REBOOT=ReallySuppress]"));
            Assert.Equal("Template=" + template, log.Single(line => line.StartsWith("Template=")));
        }

        [Fact]
        public void RejectedOptionShowsUsageAndFails()
        {
            using(PatchExecRun run = Run(null, "/Z"))
            {
                Assert.Contains("/Xp[:path]  --  Extract MSP", run.ReadBox(Title));
                Assert.Equal(-1, (sbyte)run.Exit()); // -1 comes back as 255 on Linux
            }
        }

        static byte[] Row(string[] msp, string name)
        {
            // Single throws unless exactly one line starts with the name and a tab; the text after
            // the tab is decoded from Base64.
            return Convert.FromBase64String(msp.Single(line => line.StartsWith(name + "\t")).Substring(name.Length + 1));
        }
    }
}
