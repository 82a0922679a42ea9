/*
 * xUnit tests that drive MainForm through its menu and button handlers on an STA thread. Before
 * each handler that opens a dialog is fired, the answer for that dialog is registered with
 * Dialogs. WriteBox writes one box model as .fdo, .dxf or .stl into a temporary folder, and the
 * import tests check the resulting surfaces, list boxes and window title. Other tests build a
 * model, save it as .fdi, reopen it in a second form and compare what Shown reports and the saved
 * bytes. The remaining tests cover a save with an empty box, an unknown file version and a locked
 * file while the 3D viewer is open. Every test deletes its folder at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FDTD_INTERFACE;
using Xunit;

namespace FDTD.Tests
{
    /// <summary>
    /// FormTest supplies Get, Fire, Type and TempDir, which these tests use to reach private
    /// members and handlers by name.
    /// </summary>
    public class DesignerFileTests : FormTest
    {

        // A box 2.04 x 3 x 4 (file units), six faces of 12 numbers each; the first three on layer A_Steel, the rest on A_Air.
        static readonly string[] Faces = { "0 0 0 0 0 4 0 3 4 0 3 0", "X 0 0 X 3 0 X 3 4 X 0 4", "0 0 0 X 0 0 X 0 4 0 0 4",
                                           "0 3 0 0 3 4 X 3 4 X 3 0", "0 0 0 0 3 0 X 3 0 X 0 0", "0 0 4 X 0 4 X 3 4 0 3 4" };
        /// <summary>
        /// Replaces X with 2.04 and splits the face into 12 strings: the x, y and z of four corners
        /// in order.
        /// </summary>
        static string[] Corners(int i) => Faces[i].Replace("X", "2.04").Split(' ');
        /// <summary>
        /// Faces 0 to 2 are on layer A_Steel and faces 3 to 5 on A_Air.
        /// </summary>
        static string Layer(int i) => i < 3 ? "A_Steel" : "A_Air";

        static string WriteBox(string ext)
        {
            var s = new StringBuilder();
            void L(params string[] lines) { foreach (var l in lines) s.Append(l).Append('\n'); }
            // The .fdo layout is a face count, then for each face its layer name line followed by
            // one line per coordinate.
            if (ext == ".fdo") { L("6"); for (int i = 0; i < 6; i++) { L(Layer(i)); L(Corners(i)); } }
            if (ext == ".dxf")
            {
                for (int i = 0; i < 6; i++)
                {
                    L("0", "3DFACE", "8", Layer(i));
                    // For DXF coordinates, k/3 picks the corner and k%3 the axis. The group code
                    // is 10*(axis+1)+corner, so k 4 (y of the second corner) gives 10*2+1 = 21,
                    // and the corners use codes 10/20/30 through 13/23/33.
                    for (int k = 0; k < 12; k++) L((10 * (k % 3 + 1) + k / 3).ToString(), Corners(i)[k]);
                }
                L("0", "EOF");
            }
            if (ext == ".stl")
            {
                L("solid box");
                // Each square face is written as two triangles over corners 0,1,2 and 0,2,3. That
                // gives 12 facets, which is why the .stl case expects 12 surfaces.
                foreach (var c in Enumerable.Range(0, 6).Select(Corners))
                    foreach (var t in new[] { new[] { 0, 1, 2 }, new[] { 0, 2, 3 } })
                    { L("facet normal 0 0 0", "outer loop"); foreach (int p in t) L("vertex " + string.Join(" ", c.Skip(3 * p).Take(3))); L("endloop", "endfacet"); }
                L("endsolid box");
            }
            // Each call gets its own temporary folder, and the test that uses the file deletes
            // that folder.
            string dir = TempDir("fdtd-files-");
            string path = Path.Combine(dir, "box" + ext);
            File.WriteAllText(path, s.ToString());
            return path;
        }

        // Import through the menu: the file dialog gets the path, the import dialog the digit and underscore options.
        static void Import(MainForm f, string path, string digit, bool underbar)
        {
            Dialogs.AnswerMessage("File Read Error", DialogResult.OK); // a failed read fails the asserts, not hangs
            Dialogs.AnswerFile(path);
            // Fills the first TextBox of the import dialog with the digit option and the first
            // CheckBox with the underscore option, then presses the dialog's accept button.
            Dialogs.Answer(d => d is ImportOpenDialog, d =>
            {
                Dialogs.All(d).OfType<TextBox>().First().Text = digit;
                Dialogs.All(d).OfType<CheckBox>().First().Checked = underbar;
                d.AcceptButton.PerformClick();
            });
            Fire(f, "importMenu_Click");
        }

        // The box becomes surfaces in metres whatever the length unit; the digit option rounds, the underscore option cuts DXF layer names.
        [Theory]
        [InlineData(".stl", "lengthMmRadioButton", "0", false, 1e-3, 2.04, "STL", 12)]
        [InlineData(".dxf", "lengthMicromRadioButton", "0", true, 1e-6, 2.04, "Steel", 6)]
        [InlineData(".fdo", "lengthMRadioButton", "2", false, 1, 2.0, "A_Steel", 6)]
        public void Import_Box_GivesSurfacesInMetres(string ext, string unit, string digit, bool underbar, double scale, double x, string name, int count)
        {
            // The file is written before Sta.Run, so the form thread only reads it.
            string path = WriteBox(ext);
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    f.Show();
                    // The length unit is chosen before importing. Every expected coordinate is the
                    // file value times scale.
                    Get<RadioButton>(f, unit).Checked = true;
                    Import(f, path, digit, underbar);
                    var surfs = Get<RecSurfList>(f, "surfList").recSurfList;
                    Assert.Equal(count, surfs.Count);
                    Assert.Equal(count, Get<ListBox>(f, "SurfListListBox").Items.Count);
                    // With digit "2" the .fdo case expects 2.0 rather than 2.04, while the other
                    // cases keep 2.04.
                    Assert.Equal(x * scale, surfs.Max(s => s.maxX), 12);
                    Assert.Equal(3 * scale, surfs.Max(s => s.maxY), 12);
                    Assert.Equal(4 * scale, surfs.Max(s => s.maxZ), 12);
                    Assert.Equal(0, surfs.Min(s => s.minX));
                    // The material name shows the layer handling: STL has no layers and gives
                    // "STL", the cut DXF layer A_Steel gives "Steel", and .fdo keeps "A_Steel".
                    Assert.Equal(name, surfs[0].matName);
                    Assert.Equal("0 : " + name, Get<ListBox>(f, "MatListListBox").Items[0]);
                    // The title is expected to end with the imported file name without its
                    // extension.
                    Assert.EndsWith(" - box", f.Text);
                }
            });
            Directory.Delete(Path.GetDirectoryName(path), true);
        }

        // A DXF file that ends without its EOF pair is reported, and nothing of it is kept.
        [Fact]
        public void Import_DxfWithoutEof_ReportsAndKeepsNothing()
        {
            string path = WriteBox(".dxf");
            // Removes only the final "0\nEOF\n" pair, leaving every face intact.
            File.WriteAllText(path, File.ReadAllText(path).Replace("0\nEOF\n", ""));
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    f.Show();
                    Import(f, path, "0", false);
                    Assert.Empty(Get<RecSurfList>(f, "surfList").recSurfList);
                }
            });
            Directory.Delete(Path.GetDirectoryName(path), true);
        }

        // A block inserted twice is placed once at each insert's offset, as a copy of the faces it defines.
        [Fact]
        public void Import_DxfBlockInsertedTwice_PlacesItAtEachOffset()
        {
            // Builds a DXF by hand. The block "Steel" holds a polyface mesh (flag 64) with four
            // vertices on the unit square (flag 192) and one face record (flag 128) joining
            // vertices 1 to 4. The block is then inserted twice, at (5, 0) and at (0, 7).
            string path = Path.Combine(TempDir("fdtd-files-"), "block.dxf"), vertex = "0\nVERTEX\n", insert = "0\nINSERT\n100\nAcDbBlockReference\n2\nSteel\n";
            File.WriteAllText(path, "100\nAcDbBlockBegin\n2\nSteel\n0\nPOLYLINE\n70\n64\n"
                + string.Concat(new[] { "0 0", "1 0", "1 1", "0 1" }.Select(p => vertex + "10\n" + p.Split(' ')[0] + "\n20\n" + p.Split(' ')[1] + "\n30\n0\n70\n192\n"))
                + vertex + "70\n128\n71\n1\n72\n2\n73\n3\n74\n4\n0\nSEQEND\n8\n0\n100\nAcDbBlockEnd\n"
                + insert + "10\n5\n20\n0\n30\n0\n" + insert + "10\n0\n20\n7\n30\n0\n0\nEOF\n");
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    f.Show();
                    Get<RadioButton>(f, "lengthMRadioButton").Checked = true;
                    Import(f, path, "0", false);
                    var surfs = Get<RecSurfList>(f, "surfList").recSurfList;
                    // Because the square starts at the origin, each copy's minX and minY equal its
                    // insert offset.
                    Assert.Equal(new[] { "5 0 Steel", "0 7 Steel" }, surfs.Select(s => s.minX + " " + s.minY + " " + s.matName));
                    Assert.Equal(2, Get<ListBox>(f, "SurfListListBox").Items.Count);
                }
            });
            Directory.Delete(Path.GetDirectoryName(path), true);
        }

        // What the lists and title show and the model values behind the boxes, for comparing two forms.
        static string Shown(MainForm f) => string.Join("\n", new[] { "SurfListListBox", "MatListListBox" }.SelectMany(n => Get<ListBox>(f, n).Items.Cast<object>())
            .Concat(Get<ComboBox>(f, "receiveComboBox").Items.Cast<object>())
            .Concat(new[] { "xGridComboBox", "yGridComboBox", "zGridComboBox" }.Select(n => (object)Get<ComboBox>(f, n).Items.Count))
            .Concat(Get<RecSurfList>(f, "surfList").recSurfList.Select(s => s.matName + s.boundCon + " " + s.mck1))
            .Concat(Enumerable.Range(0, Get<MatConstList>(f, "matConstList").Count).Select(Get<MatConstList>(f, "matConstList").SelectMatConst).Select(m => m.type + m.row + " " + m.c11 + " " + m.c44))
            .Concat(new[] { "sourceSel", "signalType", "at", "tdr" }.Select(n => Get<object>(f, n).ToString()))
            .Concat(new[] { "sourceXTextBox", "sourceYTextBox", "sourceZTextBox", "dtTextBox" }.Select(n => double.Parse(Get<TextBox>(f, n).Text).ToString()))
            .Concat(new object[] { f.Text, Get<RadioButton>(f, "zpRadioButton").Checked }));

        // A model built in the form (import, grids, a material preset, a boundary condition, a receiver, the source)
        // is saved as .fdi and opens in a new form with the same lists and values; saving it again writes the same bytes.
        [Fact]
        public void SaveAs_ThenOpen_GivesTheSameModel()
        {
            // The .fdi file is placed beside the .fdo file, so one folder delete removes both.
            string box = WriteBox(".fdo"), fdi = Path.ChangeExtension(box, ".fdi");
            Sta.Run(() =>
            {
                string shown;
                using (var f = new MainForm())
                {
                    f.Show();
                    Import(f, box, "0", false);
                    // Adds a grid from 0 to each axis extent with step 0.5.
                    foreach (var (axis, end) in new[] { ("x", "2.04"), ("y", "3"), ("z", "4") })
                    {
                        Get<RadioButton>(f, axis + "GridRadioButton").Checked = true;
                        Get<TextBox>(f, "iniPointTextBox").Text = "0";
                        Get<TextBox>(f, "endPointTextBox").Text = end;
                        Get<TextBox>(f, "deltaTextBox").Text = "0.5";
                        Fire(f, "gridAddButton_Click");
                    }
                    Get<ListBox>(f, "MatListListBox").SelectedIndex = 0;
                    Get<ComboBox>(f, "matComboBox").SelectedIndex = 0;
                    var surfaces = Get<ListBox>(f, "SurfListListBox");
                    // The selection is cleared first so that only the fifth surface is selected
                    // when b7 and the zi value are applied.
                    surfaces.ClearSelected(); surfaces.SelectedIndex = 4;
                    Get<RadioButton>(f, "b7RadioButton").Checked = true;
                    Get<TextBox>(f, "ziTextBox").Text = "0.4";
                    foreach (var (n, v) in new[] { ("receiveXTextBox", "1"), ("receiveYTextBox", "2"), ("receiveZTextBox", "3"), ("sourceXTextBox", "1.5"), ("sourceYTextBox", "1"), ("sourceZTextBox", "4"), ("dtTextBox", "1e-3"), ("tmaxTextBox", "0.1") })
                        Get<TextBox>(f, n).Text = v;
                    Fire(f, "receiveAddButton_Click");
                    Get<RadioButton>(f, "zpRadioButton").Checked = true;
                    Fire(f, "sineButton_Click");
                    // The attenuation is set only after sineButton_Click.
                    Get<TextBox>(f, "sourceAtTextBox").Text = "2000";
                    Dialogs.AnswerFile(fdi);
                    Fire(f, "saveMenu_Click");
                    // Shown is read inside the using block, before the first form is disposed.
                    shown = Shown(f);
                }
                byte[] saved = File.ReadAllBytes(fdi);
                using (var g = new MainForm())
                {
                    g.Show();
                    Dialogs.AnswerMessage("File Read Error", DialogResult.OK);
                    Dialogs.AnswerFile(fdi);
                    // A second, fresh form opens the saved file and must report exactly the same
                    // text.
                    Fire(g, "openMenu_Click");
                    Assert.Equal(shown, Shown(g));
                    // Save Current writes back to the opened path. The byte comparison after the
                    // form closes checks that nothing in the file changed.
                    Fire(g, "saveCurrentMenu_Click");
                }
                Assert.Equal(saved, File.ReadAllBytes(fdi));
            });
            Directory.Delete(Path.GetDirectoryName(fdi), true);
        }

        // A save that meets an empty box is reported and leaves no file, and the model's name stays as it was.
        [Fact]
        public void Save_WithAnEmptyBox_ReportsAndKeepsNoFile()
        {
            string dir = TempDir("fdtd-files-"), model = Path.Combine(dir, "model.fdi"), other = Path.Combine(dir, "other.fdi");
            int reported = 0;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    f.Show();
                    Dialogs.AnswerFile(model);
                    // The first save, made while every box still holds a value, names the model.
                    Fire(f, "saveMenu_Click");
                    // Empties one box so that the next write meets an empty field.
                    Type(f, "m1GATextBox", "");
                    Dialogs.AnswerMessage("Write File Error", DialogResult.OK);
                    Fire(f, "saveCurrentMenu_Click");
                    // The counter is registered after the Save Current failure has already been
                    // answered, so the test expects it to count only the Save As to other.
                    Dialogs.Answer(d => d.Text == "Write File Error", d => { reported++; d.DialogResult = DialogResult.OK; });
                    Dialogs.AnswerFile(other);
                    Fire(f, "saveMenu_Click");
                    Assert.EndsWith(" - model", f.Text);
                }
            });
            Assert.Equal(1, reported);
            Assert.False(File.Exists(other));
            Assert.False(File.Exists(model));
            Directory.Delete(dir, true);
        }

        // A file of no known version is reported, and neither becomes the current file nor can be saved over.
        [Fact]
        public void Open_UnknownVersion_ReportsAndLeavesNothingToSaveOver()
        {
            string dir = TempDir("fdtd-files-"), model = Path.Combine(dir, "model.fdi"), odd = Path.Combine(dir, "odd.fdi");
            // Writes a length-prefixed header string with a version the form does not know,
            // followed by 64 zero bytes.
            using (var w = new BinaryWriter(File.Create(odd))) { w.Write("fdi Ver. 9.99.99"); w.Write(new byte[64]); }
            bool reported = false;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    f.Show();
                    Dialogs.AnswerFile(model);
                    // Saving first makes model the current file, so the test can check that the
                    // failed open turns Save Current off again.
                    Fire(f, "saveMenu_Click");
                    Dialogs.Answer(d => d.Text == "File Read Error", d => { reported = true; d.DialogResult = DialogResult.OK; });
                    Dialogs.AnswerFile(odd);
                    Fire(f, "openMenu_Click");
                    Assert.DoesNotContain("odd", f.Text);
                    Assert.False(Get<ToolStripMenuItem>(f, "saveCurrentMenu").Enabled);
                }
            });
            Assert.True(reported);
            Directory.Delete(dir, true);
        }

        // A model file that is locked is reported, and the 3D view that the open closed comes back.
        [Fact]
        public void Open_LockedFile_ReportsAndReopensTheViewer()
        {
            string dir = TempDir("fdtd-files-"), fdi = Path.Combine(dir, "model.fdi");
            bool reported = false, reopened = false;
            Sta.Run(() =>
            {
                // The file is opened with FileShare.None and stays locked until the using block
                // ends.
                using (var f = new MainForm())
                using (File.Open(fdi, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    f.Show();
                    Form first = null;
                    // open waits for the Viewer window and then fires the open menu. close waits
                    // for a second Viewer form, different from the first, and closes it.
                    Timer open = new Timer { Interval = 100 }, close = new Timer { Interval = 100 };
                    open.Tick += (o, e) =>
                    {
                        first = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == "Viewer");
                        if (first == null) return;
                        open.Dispose();
                        close.Start();   // a timer does not tick again while its own tick runs
                        Dialogs.Answer(d => d.Text == "File Read Error", d => { reported = true; d.DialogResult = DialogResult.OK; });
                        Dialogs.AnswerFile(fdi);
                        Fire(f, "openMenu_Click");
                    };
                    close.Tick += (o, e) =>
                    {
                        Form again = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == "Viewer" && x != first);
                        if (again == null) return;
                        reopened = true;
                        close.Dispose();
                        again.Close();
                    };
                    open.Start();
                    // The timers are started before dispButton_Click is fired, so their ticks can
                    // find the Viewer form it shows.
                    Fire(f, "dispButton_Click");
                    // Disposing close stops it in case the second viewer was never found. The
                    // asserts then fail instead of the timer running on.
                    close.Dispose();
                }
            });
            Assert.True(reported);
            Assert.True(reopened);
            Directory.Delete(dir, true);
        }
    }
}
