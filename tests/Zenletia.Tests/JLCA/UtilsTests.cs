/*
 * Checks two Utils writers against real files in a folder of its own: WriteProfilingResults
 * creates its file on the first call and appends on the next, and InitDebugFile empties the debug
 * file before AppendDebugFile adds one line per call.
 */
using System;
using System.IO;
using Xunit;
using Zenletia.JLCA;

namespace Zenletia.Tests.JLCA
{
    /// <summary>The profiler's results file and the debug log, written as the program writes them.</summary>
    public class UtilsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a fresh folder, which
        /// Dispose deletes with its contents.
        /// </summary>
        readonly string temp = Path.Combine(Path.GetTempPath(), "jlca-utils-" + Guid.NewGuid().ToString("N"));

        public UtilsTests() { Directory.CreateDirectory(temp); }

        public void Dispose() { Directory.Delete(temp, true); }

        [Fact]
        public void ProfilingResultsAreCreatedThenAppended()
        {
            string file = Path.Combine(temp, "profile.txt");
            Utils.WriteProfilingResults(file, "first\n");
            Utils.WriteProfilingResults(file, "second\n");
            Assert.Equal("first\nsecond\n", File.ReadAllText(file));
        }

        [Fact]
        public void DebugFileIsTruncatedByInitThenAppendedLineByLine()
        {
            string file = Path.Combine(temp, "debug.log");
            // This leftover content is what InitDebugFile has to clear; if it only appended, the
            // first line read back would be "old run".
            File.WriteAllText(file, "old run\n");
            Utils.InitDebugFile(file);
            Utils.AppendDebugFile("one");
            Utils.AppendDebugFile("two");
            Assert.Equal(new[] { "one", "two" }, File.ReadAllLines(file));
        }
    }
}
