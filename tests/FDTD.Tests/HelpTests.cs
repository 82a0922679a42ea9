/*
 * Checks that each form's English and Japanese help items pass a compiled help file to an outside
 * viewer. A shell script set as MONO_HELP_VIEWER appends its arguments to a temp log. The working
 * folder is switched to the program's build folder while both handlers fire on an STA thread. The
 * log is then polled until it holds two lines, and each line must name a file ending in stem +
 * lang + ".chm" whose first four bytes, read relative to that folder, are "ITSF".
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace FDTD.Tests
{
    public class HelpTests : FormTest
    {
        // Help > English / Japanese hand the compiled help file, found beside the program, to the
        // viewer MONO_HELP_VIEWER names (here a script that records what it is given).
        [Theory]
        [InlineData(typeof(FDTD_CHECKER.MainForm), "002_FDTDCHECKER", "_CHECKER_HELP_")]
        [InlineData(typeof(FDTD_INTERFACE.MainForm), "003_FDTDINTERFACE", "_INTERFACE_HELP_")]
        public void HelpMenus_OpenTheCompiledHelpFiles(Type form, string part, string stem)
        {
            // the program's own build folder, as the README's start command runs it
            string dir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "../../../../..", part, "bin/Debug/net48"));
            // GetTempFileName creates an empty file, so the log only ever counts this run's viewer
            // calls.
            string log = Path.GetTempFileName();
            string viewer = Path.Combine(Path.GetTempPath(), "viewer" + Guid.NewGuid().ToString("N") + ".sh");
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" >> " + log + "\n");
            // WaitForExit makes sure the script is executable before any handler can start it.
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            string cwd = Environment.CurrentDirectory;
            try
            {
                // The same folder is joined to the logged names below, and the finally block
                // restores the old folder for the tests that follow.
                Environment.CurrentDirectory = dir;
                Sta.Run(() =>
                {
                    using (var f = (System.Windows.Forms.Form)Activator.CreateInstance(form))
                        foreach (string h in new[] { "helpEnSubMenu_Click", "helpJpSubMenu_Click" })
                            Fire(f, h);
                });
                // The viewer is a separate process and may write after the handlers return, so
                // this waits up to 50 × 100 ms = 5 s for both lines.
                for (int n = 0; n < 50 && File.ReadAllLines(log).Length < 2; n++) Thread.Sleep(100);
            }
            finally { Environment.CurrentDirectory = cwd; }
            string[] lines = File.ReadAllLines(log);
            Assert.Equal(2, lines.Length);
            foreach (string lang in new[] { "en", "jp" })
            {
                // Single fails if no line, or more than one, ends with the expected name, for
                // example "_CHECKER_HELP_en.chm".
                string chm = lines.Select(l => l.Trim()).Single(l => l.EndsWith(stem + lang + ".chm"));
                // Path.Combine returns chm unchanged if it is absolute; otherwise it resolves chm
                // against the build folder.
                byte[] head = File.ReadAllBytes(Path.Combine(dir, chm));
                // "ITSF" is the signature that opens a compiled HTML help file.
                Assert.Equal("ITSF", System.Text.Encoding.ASCII.GetString(head, 0, 4));
            }
        }
    }
}
