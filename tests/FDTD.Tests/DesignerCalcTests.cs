/*
 * Runs the three programs in a chain on one small model. Calc drives the designer through import,
 * grouping, materials, grids, source, receiver and output plane, and answers the save and export
 * prompts so that case.fdc and case.fds are written. CheckerGrid reads that pair in the checker
 * and returns the printed material grid. SolverReceiver plays it in the solver and decodes
 * receiver 0's binary record. The designer is disposed before the checker and solver open, so the
 * files on disk are all that link the three.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FDTD_INTERFACE;
using DesignerForm = FDTD_INTERFACE.MainForm;
using CheckerForm = FDTD_CHECKER.MainForm;
using Xunit;

namespace FDTD.Tests
{
    public class DesignerCalcTests : FormTest
    {
        /// <summary>
        /// Goes through dynamic so the same helper sets Checked on a RadioButton or a CheckBox
        /// alike.
        /// </summary>
        static void Check(object f, string box) => ((dynamic)Get<object>(f, box)).Checked = true;

        // Two closed boxes side by side, x 0-2 mm and 2-4 mm (y, z 0-4 mm), two triangles a face, as an
        // ASCII .stl: faces 0-11 are the first box, 12-23 the second.
        static string WriteBoxes(string dir)
        {
            int[][] faces = { new[] { 0, 3, 2, 1 }, new[] { 4, 5, 6, 7 }, new[] { 0, 1, 5, 4 }, new[] { 2, 3, 7, 6 }, new[] { 1, 2, 6, 5 }, new[] { 0, 4, 7, 3 } };
            var w = new StringWriter();
            w.WriteLine("solid boxes");
            foreach (int x0 in new[] { 0, 2 })
            {
                // Corners 0-3 go round the bottom rectangle at z 0, and 4-7 the same rectangle at
                // z 4. For example, v = 2 gives (x0 + 2, 4, 0) and v = 7 gives (x0, 4, 4).
                var c = Enumerable.Range(0, 8).Select(v => (x0 + 2 * ((v + 1) / 2 % 2)) + " " + 4 * (v / 2 % 2) + " " + 4 * (v / 4)).ToArray();
                // Each quad q becomes triangles (q0 q1 q2) and (q0 q2 q3), so six faces give
                // twelve facets per box; every facet normal is written as zero.
                foreach (var q in faces)
                    foreach (var t in new[] { new[] { q[0], q[1], q[2] }, new[] { q[0], q[2], q[3] } })
                        w.WriteLine("facet normal 0 0 0\nouter loop\n" + string.Join("\n", t.Select(v => "vertex " + c[v])) + "\nendloop\nendfacet");
            }
            w.WriteLine("endsolid boxes");
            string path = Path.Combine(dir, "boxes.stl");
            File.WriteAllText(path, w.ToString());
            return path;
        }

        // Builds the model as a user does: import the boxes, move the second box's faces into group
        // "B", aluminium and steel presets, 1 mm grids, a Gaussian stress source and a pressure
        // receiver, an output plane; then Calc, answering the save dialog and "Export fds File?" with Yes.
        static void Calc(DesignerForm f, string dir, bool twoD)
        {
            f.Show();
            // Each answer is registered before the handler that opens its dialog is fired.
            Dialogs.AnswerFile(WriteBoxes(dir));
            Dialogs.Answer(d => d is ImportOpenDialog, d => d.AcceptButton.PerformClick());
            Fire(f, "importMenu_Click");
            var surfaces = (ListBox)Get<object>(f, "SurfListListBox");
            // Entries 12-23 are taken as the second box's twelve triangles, following the order in
            // which WriteBoxes writes them.
            for (int n = 12; n < 24; n++) surfaces.SetSelected(n, true);
            Dialogs.Answer(d => d is MakeGroupDialog, d =>
            {
                Dialogs.All(d).OfType<TextBox>().First().Text = "B";
                Dialogs.All(d).OfType<RadioButton>().First(r => r.Name == "moveRadioButton").Checked = true;
                d.AcceptButton.PerformClick();
            });
            Fire(f, "makeGroupToolStripMenuItem_Click");
            var materials = (ListBox)Get<object>(f, "MatListListBox");
            // Material entry 0 gets Aluminium and entry 1 Steel; in the checker grid these show as
            // 1 in columns 1-2 and 2 in columns 3-4.
            materials.SelectedIndex = 0;
            ((ComboBox)Get<object>(f, "matComboBox")).SelectedItem = "Aluminium";
            materials.SelectedIndex = 1;
            ((ComboBox)Get<object>(f, "matComboBox")).SelectedItem = "Steel";
            foreach (string axis in new[] { "x", "y", "z" })
            {
                Check(f, axis + "GridRadioButton");
                Type(f, "iniPointTextBox", "0");
                // 0 to 4 mm at 1 mm gives four cells on each axis, which is why the checker grid
                // is 4 by 4.
                Type(f, "endPointTextBox", "4");
                Type(f, "deltaTextBox", "1");
                Fire(f, "gridAddButton_Click");
            }
            Type(f, "dtTextBox", "5e-5");
            // tmax / dt = 1e-3 / 5e-5 = 20, the record length the theory expects from the solver.
            Type(f, "tmaxTextBox", "1e-3");
            Fire(f, "gaussianButton_Click");
            Type(f, "sourceMulTextBox", "1");
            Type(f, "sourceAtTextBox", "2.56e14");
            // A t0 of 2.5e-4 s is 5 steps of 5e-5 s; the solver record is expected to be non-zero
            // from index 5 on.
            Type(f, "sourceT0TextBox", "2.5e-4");
            foreach (string a in new[] { "X", "Y", "Z" }) Type(f, "source" + a + "TextBox", "2");
            foreach (string a in new[] { "X", "Y", "Z" }) Type(f, "receive" + a + "TextBox", "3");
            Fire(f, "receiveAddButton_Click");
            Check(f, "surfXYRadioButton");
            Type(f, "SurfTextBox", "2");
            Fire(f, "surfAddButton_Click");
            if (twoD)
            {
                Check(f, "calc2dCheckBox");
                Check(f, "surfXY2dRadioButton");
                Type(f, "Surf2dTextBox", "2");
            }
            Check(f, "checkRptCheckBox");
            Check(f, "checkFileCheckBox");
            // The save dialog gets case.fdc, and the export prompt is answered Yes so that the
            // .fds is written as well.
            Dialogs.AnswerFile(Path.Combine(dir, "case.fdc"));
            Dialogs.AnswerMessage("Export fds File", DialogResult.Yes);
            Fire(f, "calcButton_Click");
        }

        // The checker opens the pair and prints the material grid of plane xy at index 2.
        static string[] CheckerGrid(string fdc)
        {
            using (var f = new CheckerForm())
            {
                f.readData(fdc);
                Check(f, "miRadioButton");
                Check(f, "xyRadioButton");
                Type(f, "ijkTextBox", "2");
                Fire(f, "startMenu_Click");
                return ((Control)Get<object>(f, "resultTextBox")).Text.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            }
        }

        // The solver opens the .fdc and plays it (output named out.dat); returns receiver 0's record.
        static double[] SolverReceiver(string fdc)
        {
            using (var f = new FDTD_SOLVER.MainForm())
            {
                f.Show();
                f.readData(fdc);
                Dialogs.AnswerFile(Path.Combine(Path.GetDirectoryName(fdc), "out.dat"));
                Fire(f, "playToolButton_Click");
                // Playback must have finished with a Completed label on the solver's form.
                Assert.Contains(Dialogs.All(f).OfType<Label>(), l => l.Text == "Completed");
            }
            byte[] b = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(fdc), "out_rpt0"));
            // Each 8 bytes is one double in the machine's byte order; integer division drops a
            // trailing partial value.
            return Enumerable.Range(0, b.Length / 8).Select(i => BitConverter.ToDouble(b, 8 * i)).ToArray();
        }

        static readonly string[] Grid = {
            "        1   2   3   4",
            "     ----------------",
            "   4|   1   1   2   2",
            "   3|   1   1   2   2",
            "   2|   1   1   2   2",
            "   1|   1   1   2   2",
            "" };

        // The chain: the designer's Calc -> the checker's material grid -> the solver's receiver.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Calc_CheckerShowsTheMaterials_SolverRecordsThePulse(bool twoD)
        {
            string dir = TempDir("calc");
            string[] grid = null;
            double[] rpt = null;
            Sta.Run(() =>
            {
                using (var f = new DesignerForm()) Calc(f, dir, twoD);
                grid = CheckerGrid(Path.Combine(dir, "case.fdc"));
                rpt = SolverReceiver(Path.Combine(dir, "case.fdc"));
            });
            Assert.Equal(new[] { "case.fdc", "case.fds", "case_checkPML.txt", "case_checkSURF.txt", "case_rpt.csv" },
                Directory.GetFiles(dir, "case*").Select(Path.GetFileName).OrderBy(n => n).ToArray());
            // Trim removes a byte-order mark and line endings around the single line; 0.003 is the
            // typed 3 mm receiver position in metres.
            Assert.Equal("0,0.003,0.003,0.003,3,3,3,0.0025,0.0025,0.0025", File.ReadAllText(Path.Combine(dir, "case_rpt.csv")).Trim('\uFEFF', '\r', '\n'));
            Assert.Equal(Grid, grid);
            Assert.Equal(20, rpt.Length);
            // The first step reads exactly zero at the receiver.
            Assert.Equal(0, rpt[0]);
            Assert.All(rpt.Skip(5), v => Assert.NotEqual(0, v));
        }

        // Abort (the Calc handler again) while the .fds is being written stops the write.
        [Fact]
        public void SecondClickWhileWriting_AbortsTheFdsWrite()
        {
            string dir = TempDir("calc");
            string status = null;
            Sta.Run(() =>
            {
                using (var f = new DesignerForm())
                {
                    var label = (ToolStripItem)Get<object>(f, "statusLabel");
                    var abort = (ToolStripItem)Get<object>(f, "calcExitToolButton");
                    // BeginInvoke posts the abort click to the message loop instead of running it
                    // inside TextChanged, so it is handled while the write is under way.
                    label.TextChanged += (s, e) => { if (label.Text == "Writing fds file") f.BeginInvoke((Action)abort.PerformClick); };
                    Calc(f, dir, false);
                    status = label.Text;
                }
            });
            Assert.Equal("Writing fds file aborted", status);
            // The partial .fds must be non-empty and shorter than 125 * 28 bytes.
            Assert.InRange(new FileInfo(Path.Combine(dir, "case.fds")).Length, 1, 125 * 28 - 1);
        }
    }
}
