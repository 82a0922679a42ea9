using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FDTD_CHECKER;
using Xunit;

namespace FDTD.Tests
{
    public class CheckerTests : FormTest
    {
        // Opens the pair, picks the item and plane, types the index and fires Process > Check;
        // returns the lines printed in resultTextBox.
        static string[] Check(string fdc, string item, string plane, string index)
        {
            using (var f = new MainForm())
            {
                f.readData(fdc);
                Assert.EndsWith(" - " + Path.GetFileNameWithoutExtension(fdc), f.Text);
                Get<RadioButton>(f, item).Checked = true;
                if (plane != null) Get<RadioButton>(f, plane).Checked = true;
                Get<TextBox>(f, "ijkTextBox").Text = index;
                Fire(f, "startMenu_Click");
                return Get<RichTextBox>(f, "resultTextBox").Text.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            }
        }

        [Fact]
        public void Check2D_PrintsMaterialGrid_XyWithJUpward()
        {
            // material 2 at node (i 1, j 3), 0 elsewhere; 2D always shows xy, whatever is typed
            string fdc = FdcFiles.Write2D(TempDir("chk"), "m2", (i, j) => (short)(i == 1 && j == 3 ? 2 : 0));
            string[] lines = null;
            Sta.Run(() => lines = Check(fdc, "miRadioButton", null, "7"));
            Assert.Equal(new[] {
                "        1   2   3   4",
                "     ----------------",
                "   4|   0   0   0   0",
                "   3|   2   0   0   0",
                "   2|   0   0   0   0",
                "   1|   0   0   0   0",
                "" }, lines);
        }

        [Fact]
        public void Check3D_PrintsMaterialGrid_XzPlane()
        {
            // material 1 at node (i 2, j 1, k 3): plane xz at j = 1, columns i, rows k from the top
            string fdc = FdcFiles.Write3D(TempDir("chk"), "m3", (i, j, k) => (short)(i == 2 && j == 1 && k == 3 ? 1 : 0));
            string[] lines = null;
            Sta.Run(() => lines = Check(fdc, "miRadioButton", "xzRadioButton", "1"));
            Assert.Equal(new[] {
                "        1   2   3   4",
                "     ----------------",
                "   4|   0   0   0   0",
                "   3|   0   1   0   0",
                "   2|   0   0   0   0",
                "   1|   0   0   0   0",
                "" }, lines);
        }

        // A pair whose .fds is missing is reported, and Check stays off until a whole pair is read.
        [Fact]
        public void Open_FdsMissing_ReportsAndTurnsCheckOff()
        {
            string dir = TempDir("chk");
            string good = FdcFiles.Write2D(dir, "good", (i, j) => 0), bad = FdcFiles.Write2D(dir, "bad", (i, j) => 0);
            File.Delete(Path.ChangeExtension(bad, ".fds"));
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    f.readData(good);
                    Assert.True(Get<ToolStripMenuItem>(f, "startMenu").Enabled);
                    Dialogs.AnswerMessage("Read File Error", DialogResult.OK);
                    f.readData(bad);
                    Assert.False(Get<ToolStripMenuItem>(f, "startMenu").Enabled);
                }
            });
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Check3D_IndexOutsideModel_PrintsNothing()
        {
            string fdc = FdcFiles.Write3D(TempDir("chk"), "m3", (i, j, k) => 1);
            string[] lines = null;
            Sta.Run(() => lines = Check(fdc, "miRadioButton", "yzRadioButton", "5"));
            Assert.Equal(new[] { "" }, lines);
        }
    }
}
