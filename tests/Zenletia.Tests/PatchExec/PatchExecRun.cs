using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Zenletia.Tests.PatchExec
{
    /// <summary>An Xvfb display of its own for the runs of a test class; it does not reset when its last
    /// client leaves (-noreset), so a run that connects between two others finds it.</summary>
    public sealed class XvfbDisplay : IDisposable
    {
        readonly Process xvfb;
        public readonly string Name;

        public XvfbDisplay()
        {
            // With -displayfd 1, Xvfb picks a free display number and writes it to standard
            // output, which is read below; -nolisten tcp keeps it to local connections.
            ProcessStartInfo info = new ProcessStartInfo("Xvfb", "-displayfd 1 -screen 0 1024x768x24 -nolisten tcp -noreset");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            xvfb = Process.Start(info);
            Task<string> number = xvfb.StandardOutput.ReadLineAsync();
            // A null line means Xvfb closed its output without giving a number. Either way the
            // server is stopped before the exception is thrown.
            if(!number.Wait(30000) || number.Result == null)
            {
                Dispose();
                throw new TimeoutException("Xvfb did not tell its display.");
            }
            // A reported number such as 99 becomes the display name ":99".
            Name = ":" + number.Result.Trim();
        }

        public void Dispose()
        {
            if(!xvfb.HasExited)
                xvfb.Kill();
            xvfb.WaitForExit(10000);
        }
    }

    /// <summary>
    /// One run of build/bin/PatchExec/PatchExec.exe under Mono on the display, with the stand-ins'
    /// msiexec on the PATH. Its message boxes are read (Ctrl+C, then xclip) and closed (Return) from
    /// outside with xdotool, each wait bounded.
    /// </summary>
    public sealed class PatchExecRun : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static readonly string Sample = Path.Combine(Root, "014_MicrosoftDDPatch", "sample");
        const int Timeout = 60000;

        readonly XvfbDisplay display;
        readonly Process process;
        string lastWindow, lastText;

        public PatchExecRun(XvfbDisplay display, string products, string msiexecLog, params string[] args)
        {
            this.display = display;
            ProcessStartInfo info = new ProcessStartInfo("mono");
            info.Arguments = "\"" + Path.Combine(Root, "build", "bin", "PatchExec", "PatchExec.exe") + "\" " +
                string.Join(" ", Array.ConvertAll(args, arg => "\"" + arg + "\""));
            info.UseShellExecute = false;
            info.WorkingDirectory = Path.GetTempPath();
            info.EnvironmentVariables["DISPLAY"] = display.Name;
            // Putting the stub folder first makes its msiexec script win over any other msiexec on
            // the PATH.
            info.EnvironmentVariables["PATH"] = Path.Combine(Root, "stubs", "WindowsInstaller") +
                Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");
            info.EnvironmentVariables["WINDOWSINSTALLER_PRODUCTS"] = products ?? "";
            info.EnvironmentVariables["MSIEXEC_LOG"] = msiexecLog ?? "/dev/null";
            process = Process.Start(info);
        }

        /// <summary>Waits for the next message box with the title, copies its text, closes it.</summary>
        public string ReadBox(string title)
        {
            Stopwatch clock = Stopwatch.StartNew();
            string window = null;
            // A window id equal to the last box's means that box has not closed yet, so the loop
            // waits for a different window.
            while(window == null || window == lastWindow)
            {
                // Both checks run on every poll, and the 60-second limit counts from the start of
                // this call.
                Assert.False(process.HasExited, "PatchExec exited before showing the box " + title);
                Assert.True(clock.ElapsedMilliseconds < Timeout, "No box " + title + " in time.");
                Thread.Sleep(200);
                // xdotool treats the name as a regular expression; ^ and $ make the title match
                // whole, and only the first window found is used.
                string[] found = Tool("xdotool", "search --onlyvisible --name \"^" + title + "$\"").Split('\n');
                window = found[0].Trim().Length > 0 ? found[0].Trim() : null;
            }
            Tool("xdotool", "windowfocus --sync " + window);
            Tool("xdotool", "key --clearmodifiers ctrl+c");
            string text = "";
            // Polling stops once the clipboard holds text that differs from the previous box's. At
            // the timeout, whatever is there is returned without failing, even if it is "" or old
            // text.
            while((text == "" || text == lastText) && clock.ElapsedMilliseconds < Timeout)
            {
                Thread.Sleep(200);
                text = Tool("xclip", "-o -selection clipboard");
            }
            // Return presses the box's default button and closes it.
            Tool("xdotool", "key --clearmodifiers Return");
            // These remembered values keep the next call from taking this box or its text again.
            lastWindow = window;
            return lastText = text;
        }

        /// <summary>PatchExec's exit code.</summary>
        public int Exit()
        {
            Assert.True(process.WaitForExit(Timeout), "PatchExec did not exit in time.");
            return process.ExitCode;
        }

        public void Dispose()
        {
            // This only kills the process and does not wait for it to end.
            if(!process.HasExited)
                process.Kill();
        }

        string Tool(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.EnvironmentVariables["DISPLAY"] = display.Name;
            using(Process tool = Process.Start(info))
            {
                Task<string> output = tool.StandardOutput.ReadToEndAsync();
                // Standard error is read too, so a tool that writes a lot to it cannot block on a
                // full pipe.
                tool.StandardError.ReadToEndAsync();
                // A tool that runs past 10 seconds is killed. Like a nonzero exit, this gives "",
                // which the loops in ReadBox treat as nothing found yet.
                if(!tool.WaitForExit(10000))
                {
                    tool.Kill();
                    return "";
                }
                return tool.ExitCode == 0 ? output.Result : "";
            }
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test's base folder to the first folder that holds
            // Directory.Build.props, and gives null when no folder above has one.
            while(dir != null && !File.Exists(Path.Combine(dir, "Directory.Build.props")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }
    }
}
