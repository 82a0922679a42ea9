using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FDTD_INTERFACE;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace FDTD.Tests
{
    public class DesignerGaViewTests : FormTest
    {
        static double Number(MainForm f, string name) => double.Parse(Get<Control>(f, name).Text);
        static readonly string[] GaBoxes = { "m1GATextBox", "m2GATextBox", "m3GATextBox", "c1GATextBox", "c2GATextBox", "k1GATextBox", "k2GATextBox" };

        // Two rectangles of the model (corners pt0..pt3), listed as the designer lists them
        // ("i : material (corners)").
        static readonly float[][,] Corners = { new float[,] { { 0, 0, 0 }, { 1, 0, 0 }, { 1, 1, 0 }, { 0, 1, 0 } }, new float[,] { { 0, 0, 2 }, { 0, 1, 2 }, { 0, 1, 3 }, { 0, 0, 3 } } };
        static readonly int[] Colors = { 0x7f102030, 0x7f405060 };
        static RecSurfList AddSurfaces(MainForm f)
        {
            var surfList = Get<RecSurfList>(f, "surfList");
            for (int i = 0; i < 2; i++)
            {
                var p = Enumerable.Range(0, 4).Select(k => new Point3D(Corners[i][k, 0], Corners[i][k, 1], Corners[i][k, 2])).ToArray();
                surfList.AddAbsRecSurfList(new RecSurf(p[0], p[1], p[2], p[3], Colors[i], 0, "m"));
                Get<ListBox>(f, "SurfListListBox").Items.Add(i + " : m " + surfList.SelectRecSurf(i).DataOutmm);
            }
            return surfList;
        }

        // GA fitting, wall-backed and transmission: a target CSV (frequency, absorption[, second
        // absorption, transmission]) made from known masses, dampers and springs is read, the
        // settings dialog narrows the search round them, a short search fills the GA boxes, and
        // the search and the check of its result report the same small error.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void GaSearch_OnATargetFromKnownMck_FindsValuesThatFit(bool wallBacked)
        {
            double[] known = { 0.97, 1.0, 1.03, 10, 10, 1e5, 1e5 };   // m1 m2 m3 c1 c2 k1 k2
            string csv = Path.GetTempFileName();
            double before = 0, searched = 0, checkedError = 0;
            double[] found = null;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    f.Show();
                    Get<RadioButton>(f, wallBacked ? "wallbackedRadioButton" : "transmissionRadioButton").Checked = true;
                    var rows = new[] { 25.0, 40, 63, 100, 160, 250, 400 }.Select(hz =>
                    {
                        var a = wallBacked ? new object[] { hz, known[0], known[1], known[3], known[4], known[5], known[6], 0.0 }
                                           : new object[] { hz, known[0], known[1], known[2], known[3], known[4], known[5], known[6], 0.0, 0.0, 0.0 };
                        Call(f, wallBacked ? "WallBackedMCK" : "TransmissionMCK", a);
                        return string.Join(",", a.Skip(wallBacked ? 7 : 8).Select(v => ((double)v).ToString("R")).Prepend(hz.ToString()));
                    });
                    File.WriteAllLines(csv, new[] { "f,abs,abs2,trn" }.Concat(rows));
                    Dialogs.AnswerFile(csv);
                    Fire(f, "GAReadButton_Click");

                    Dialogs.Answer(d => d is GAConfigDialog, d =>
                    {
                        foreach (var s in new[] { "gaBitLength=8", "numberOfParents=4", "numberOfChildren=4", "generationMax=2",
                            "mMin=0.95", "mMax=1.05", "cMin=9", "cMax=11", "kMin=95000", "kMax=105000" })
                            Get<TextBox>(d, s.Split('=')[0] + "TextBox").Text = s.Split('=')[1];
                        d.AcceptButton.PerformClick();
                    });
                    Fire(f, "GAConfigButton_Click");

                    foreach (var b in GaBoxes) Get<TextBox>(f, b).Text = "2";
                    Fire(f, "GACheckButton_Click");
                    before = Number(f, "avErrorLabel");

                    Fire(f, "GASearchButton_Click");
                    searched = Number(f, "avErrorLabel");
                    found = GaBoxes.Select(b => Number(f, b)).ToArray();
                    Fire(f, "GACheckButton_Click");
                    checkedError = Number(f, "avErrorLabel");
                }
            });
            File.Delete(csv);
            Assert.True(before > 0.05, "error of a wrong guess: " + before);
            Assert.True(searched < 0.02, "error after the search: " + searched);
            Assert.Equal(searched, checkedError, 4);
            // within the ranges given in the dialog (wall-backed has no m3)
            double[] lo = { 0.95, 0.95, 0.95, 9, 9, 95000, 95000 }, hi = { 1.05, 1.05, 1.05, 11, 11, 105000, 105000 };
            for (int i = 0; i < 7; i++) if (!(wallBacked && i == 2)) Assert.InRange(found[i], lo[i], hi[i]);
        }

        // GA export writes the GA boxes into the selected transmission-MSD surface; GA import
        // reads that surface's values back into the GA boxes.
        [Fact]
        public void GaExportThenImport_CarryMckBetweenTheGaBoxesAndTheSelectedSurface()
        {
            double[] mck = null, back = null;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    f.Show();
                    var surfList = AddSurfaces(f);
                    Get<ListBox>(f, "SurfListListBox").SetSelected(1, true);
                    Get<RadioButton>(f, "b9RadioButton").Checked = true;
                    for (int i = 0; i < 7; i++) Get<TextBox>(f, GaBoxes[i]).Text = (i + 1).ToString();
                    Fire(f, "GAExportButton_Click");
                    var s = surfList.SelectRecSurf(1);
                    mck = new[] { s.mck1, s.mck2, s.mck3, s.mck4, s.mck5, s.mck6, s.mck7 };
                    foreach (var b in GaBoxes) Get<TextBox>(f, b).Text = "";
                    Fire(f, "GAImportButton_Click");
                    back = GaBoxes.Select(b => Number(f, b)).ToArray();
                }
            });
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6, 7 }, mck);
            Assert.Equal(mck, back);
        }

        // The 3D view opens on the model: its surface vertex buffer holds each rectangle's corners
        // as two triangles (pt0 pt1 pt3, pt1 pt2 pt3) in the surface colour, a surface selected
        // in the list turns highlighted, and the render loop returns once the viewer is closed.
        [Fact]
        public void View3D_ShowsTheModelFollowsTheSelectionAndEndsWhenClosed()
        {
            CustomVertex.PositionColored[] opened = null, selected = null;
            bool viewerLeft = true;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    f.Show();
                    AddSurfaces(f);
                    int tick = 0;
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (o, e) =>
                    {
                        Form viewer = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == "Viewer");
                        if (viewer == null) return;
                        // the DispMain drawing into the viewer is the target of its KeyDown handler
                        var key = typeof(Control).GetField("KeyDownEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                        var m = (DispMain)((EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer))[key].Target;
                        var vertices = ((Array)Get<Array>(m._surfVertexBuffer, "_vertices").Clone()).Cast<CustomVertex.PositionColored>().ToArray();
                        if (++tick == 1) { opened = vertices; Get<ListBox>(f, "SurfListListBox").SetSelected(1, true); }
                        else { selected = vertices; timer.Dispose(); viewer.Close(); }
                    };
                    timer.Start();
                    Fire(f, "dispButton_Click");
                    viewerLeft = Application.OpenForms.Cast<Form>().Any(x => x.Text == "Viewer");
                }
            });
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    int k = new[] { 0, 1, 3, 1, 2, 3 }[j];
                    var v = opened[i * 6 + j];
                    Assert.Equal(new[] { Corners[i][k, 0], Corners[i][k, 1], Corners[i][k, 2] }, new[] { v.X, v.Y, v.Z });
                    Assert.Equal(Colors[i], v.Color);
                    Assert.Equal(i == 1 ? System.Drawing.Color.FromArgb(100, 220, 40, 40).ToArgb() : Colors[i], selected[i * 6 + j].Color);
                }
            }
            Assert.False(viewerLeft);
        }

        // Help > Version shows the version box; File > Exit closes the designer, and with it the
        // open 3D view, whose render loop then returns.
        [Fact]
        public void VersionBoxOpens_AndExitClosesTheDesignerAndItsViewer()
        {
            bool versionShown = false, closed = false, viewerLeft = true;
            int ticks = 0;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    f.Show();
                    Dialogs.Answer(d => d.GetType().Name == "VerinfoForm", d => { versionShown = true; d.AcceptButton.PerformClick(); });
                    Fire(f, "verinfoMenu_Click");
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (o, e) =>
                    {
                        if (++ticks == 2) Fire(f, "exitMenu_Click");
                        if (ticks == 30) Application.OpenForms.Cast<Form>().First(x => x.Text == "Viewer").Close();   // not ended by the exit
                    };
                    timer.Start();
                    Fire(f, "dispButton_Click");
                    timer.Dispose();
                    closed = f.IsDisposed || !f.Visible;
                    viewerLeft = Application.OpenForms.Cast<Form>().Any(x => x.Text == "Viewer");
                }
            });
            Assert.True(versionShown);
            Assert.True(closed);
            Assert.True(ticks < 30, "the render loop went on after the exit");
            Assert.False(viewerLeft);
        }
    }
}
