/*
 * Drives the designer form through surface, material and boundary edits on a cube brought in by
 * the form's own STL import, and checks material presets against elasticity formulas. WithCube
 * writes the STL to a temporary file, sets up answers for the import dialogs, fires the import
 * menu and hands the form, both list boxes and the surface model to each test body. The preset and
 * E, G, nu tests use a bare form without import.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FDTD_INTERFACE;
using Xunit;

namespace FDTD.Tests
{
    public class DesignerSurfaceTests : FormTest
    {
        /// <summary>
        /// Boxes are found by name plus the TextBox suffix, so "c11" reads c11TextBox; Num uses
        /// double.Parse, so an empty box throws.
        /// </summary>
        static TextBox Box(MainForm f, string name) => Get<TextBox>(f, name + "TextBox");
        static double Num(MainForm f, string name) => double.Parse(Box(f, name).Text);
        static string[] Items(ListBox l) => l.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        static void Select(ListBox l, params int[] rows) { l.ClearSelected(); foreach (int r in rows) l.SetSelected(r, true); }
        /// <summary>
        /// Set up before the menu click that opens the dialog: it types the group name, picks the
        /// move option only on MakeGroupDialog and presses the accept button.
        /// </summary>
        static void AnswerGroupDialog<TDialog>(string name) => Dialogs.Answer(d => d is TDialog, d =>
        {
            Get<TextBox>(d, "nameTextBox").Text = name;
            if (d is MakeGroupDialog) Get<RadioButton>(d, "moveRadioButton").Checked = true;
            d.AcceptButton.PerformClick();
        });

        // A 10 mm cube imported as a user does: an ASCII .stl (two triangles a face, outward
        // normals, the bottom face first) through Import, its file dialog and ImportOpenDialog.
        static void WithCube(Action<MainForm, ListBox, ListBox, RecSurfList> body)
        {
            int[][] faces = { new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 } };
            // Bits 0, 1 and 2 of i give x, y and z in steps of 10 mm, so vertex 6 is written as 0
            // 10 10.
            Func<int, string> v = i => "vertex " + (i & 1) * 10 + " " + (i >> 1 & 1) * 10 + " " + (i >> 2 & 1) * 10;
            // Each quad splits into (q0, q1, q2) and (q0, q2, q3), 12 facets; with every normal
            // written as 0 0 0, orientation lies in the vertex order, e.g. bottom (0,10,0) x
            // (10,10,0) = (0,0,-100).
            string stl = "solid cube\n" + string.Concat(faces.SelectMany(q => new[] { new[] { q[0], q[1], q[2] }, new[] { q[0], q[2], q[3] } })
                .Select(t => "facet normal 0 0 0\nouter loop\n" + string.Join("\n", t.Select(v)) + "\nendloop\nendfacet\n")) + "endsolid cube\n";
            // A unique name per run; the finally block deletes the file even when an assertion in
            // the body fails.
            string path = Path.Combine(Path.GetTempPath(), "cube" + Guid.NewGuid().ToString("N") + ".stl");
            File.WriteAllText(path, stl);
            try
            {
                Sta.Run(() =>
                {
                    using (var f = new MainForm())
                    {
                        f.Show();
                        // Both answers are set up before importMenu_Click fires: the file dialog
                        // gets the path and ImportOpenDialog is accepted.
                        Dialogs.AnswerFile(path);
                        Dialogs.Answer(d => d is ImportOpenDialog, d => d.AcceptButton.PerformClick());
                        Fire(f, "importMenu_Click");
                        body(f, Get<ListBox>(f, "SurfListListBox"), Get<ListBox>(f, "MatListListBox"), Get<RecSurfList>(f, "surfList"));
                    }
                });
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void Surfaces_GroupRenameFlipDelete_OnImportedCube() => WithCube((f, surfs, mats, model) =>
        {
            // Rows 0 and 1 are the two bottom triangles; selecting them shows their material row 0
            // and boundary b0.
            Assert.Equal(12, surfs.Items.Count);
            Select(surfs, 0, 1);
            Assert.Equal(0, mats.SelectedIndex);
            Assert.True(Get<RadioButton>(f, "b0RadioButton").Checked);
            AnswerGroupDialog<MakeGroupDialog>("Bottom");
            // Surface rows begin with their own index and then the material name, so row 1 reads
            // "1 : Bottom (".
            Fire(f, "makeGroupToolStripMenuItem_Click");
            Assert.Equal(new[] { "0 : STL", "1 : Bottom" }, Items(mats));
            Assert.StartsWith("1 : Bottom (", surfs.Items[1].ToString());
            AnswerGroupDialog<ChangeGroupNameDialog>("Floor");
            // The rename acts on the still selected pair, so surface 1 carries the new name in the
            // model too.
            Fire(f, "changeMaterialNameToolStripMenuItem_Click");
            Assert.Equal(new[] { "0 : STL", "1 : Floor" }, Items(mats));
            Assert.StartsWith("0 : Floor (", surfs.Items[0].ToString());
            Assert.Equal("Floor", model.SelectRecSurf(1).matName);
            // The bottom face's outward normal points down; the button negates it on the selected
            // surface 0.
            double z = model.SelectRecSurf(0).norm.z;
            Fire(f, "normChangeButton_Click");
            Assert.True(z < 0);
            Assert.Equal(-z, model.SelectRecSurf(0).norm.z);
            // Both selected surfaces go, leaving 10; the emptied Floor row is dropped and row 0 is
            // the former surface 2, a top triangle at z = 10 mm.
            Fire(f, "deleteSurfaceToolStripMenuItem_Click");
            Assert.Equal(10, model.Count);
            Assert.Equal(new[] { "0 : STL" }, Items(mats));
            Assert.StartsWith("0 : STL (0.000, 0.000, 10.000)", surfs.Items[0].ToString());
        });

        // Steel (E 2.1e11, nu 0.3, rho 7890) on the whole body, then loss factor, dbm and E typed in.
        [Fact]
        public void Materials_PresetAndConstantBoxes_RecomputeDerivedValues() => WithCube((f, surfs, mats, model) =>
        {
            mats.SetSelected(0, true);
            Assert.Equal(12, surfs.SelectedIndices.Count);
            // Steel gives c11 = E(1 - nu) / ((1 + nu)(1 - 2 nu)) = 1.47e11 / 0.52 = 2.826923e11.
            Get<ComboBox>(f, "matComboBox").SelectedIndex = 9;
            MatConst m = Get<MatConstList>(f, "matConstList").SelectMatConst(0);
            Assert.Equal("Steel", m.material);
            Assert.Equal(2.1e11 * 0.7 / (1.3 * 0.4), m.c11, 3);
            Assert.Equal("2.826923E+011", Box(f, "c11").Text);
            // x11 = c11 eta / (2 pi f): 2.826923e9 / 6283.19 is about 4.4992e5.
            Box(f, "lossfactor").Text = "0.01";
            Box(f, "lossfactorFreq").Text = "1000";
            Assert.Equal(m.c11 * 0.01 / (2 * Math.PI * 1000), m.x11, 6);
            // etax = dbm rho 2 pi f: 0.001 x 7890 x 6283.19 is about 49574.
            Box(f, "dbm").Text = "0.001";
            Box(f, "dbmFreq").Text = "1000";
            Assert.Equal(0.001 * 7890 * 2 * Math.PI * 1000, m.etax, 6);
            // New E recomputes c11 to 1.346154e11, and x11 follows it from the loss factor already
            // typed.
            foreach (string e in new[] { "ex", "ey", "ez" }) Box(f, e).Text = "1.0E+011";
            Assert.Equal(1e11 * 0.7 / (1.3 * 0.4), m.c11, 1);
            Assert.Equal(m.c11 * 0.01 / (2 * Math.PI * 1000), m.x11, 6);
        });

        [Fact]
        public void Boundary_ParameterBoxes_WriteMckOfSelectedSurfaces() => WithCube((f, surfs, mats, model) =>
        {
            // Under b9 the seven boxes map in order to mck1 to mck7 on each selected surface;
            // unselected surface 2 keeps boundCon 0.
            string[] boxes = { "m1", "m2", "m3", "c1", "c2", "k1", "k2" };
            Select(surfs, 0, 1);
            Get<RadioButton>(f, "b9RadioButton").Checked = true;
            for (int i = 0; i < 7; i++) Box(f, boxes[i]).Text = (i + 1).ToString();
            foreach (int s in new[] { 0, 1 })
            {
                RecSurf r = model.SelectRecSurf(s);
                Assert.Equal(new double[] { 9, 1, 2, 3, 4, 5, 6, 7 }, new double[] { r.boundCon, r.mck1, r.mck2, r.mck3, r.mck4, r.mck5, r.mck6, r.mck7 });
            }
            Assert.Equal(0, model.SelectRecSurf(2).boundCon);
            // Selecting surface 2 in between reloads the boxes, so the values read after
            // reselecting 1 come from surface 1 itself.
            Select(surfs, 2);
            Select(surfs, 1);
            Assert.True(Get<RadioButton>(f, "b9RadioButton").Checked);
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6, 7 }, boxes.Select(b => Num(f, b)));
        });

        // MPP lengths are typed in the length unit (mm) and kept in metres, its sd as typed; Zi
        // outside (0, 1] is not taken; a new type clears the old parameters.
        [Fact]
        public void Boundary_MppUnitsZiRangeAndTypeChange() => WithCube((f, surfs, mats, model) =>
        {
            RecSurf r = model.SelectRecSurf(4);
            Select(surfs, 4);
            Get<RadioButton>(f, "b10RadioButton").Checked = true;
            // mppD 0.5 mm is kept as 5e-4 m in mck1, while mppSD 0.5 goes to mck4 as typed.
            Box(f, "mppD").Text = "0.5";
            Box(f, "mppSD").Text = "0.5";
            Assert.Equal(new[] { 5e-4, 0.5 }, new[] { r.mck1, r.mck4 });
            Get<RadioButton>(f, "b7RadioButton").Checked = true;
            Assert.Equal(new[] { 0.0, 0.0 }, new[] { r.mck1, r.mck4 });
            // Under b7 an accepted Zi lands in mck1, the field the MPP diameter used.
            Box(f, "zi").Text = "1.5";
            Assert.Equal(0, r.mck1);
            Box(f, "zi").Text = "0.25";
            Assert.Equal(0.25, r.mck1);
        });

        [Fact]
        public void Surfaces_GroupingRefusedWhilePmlIsSet() => WithCube((f, surfs, mats, model) =>
        {
            // Surface 0 gets PML (b1) first; grouping surface 2 then raises the message box,
            // closed here with OK.
            Select(surfs, 0);
            Get<RadioButton>(f, "b1RadioButton").Checked = true;
            Select(surfs, 2);
            bool asked = false;
            Dialogs.Answer(d => d.Text == "List can not be updated", d => { asked = true; d.DialogResult = DialogResult.OK; });
            Fire(f, "makeGroupToolStripMenuItem_Click");
            Assert.True(asked);
            Assert.Equal(new[] { "0 : STL" }, Items(mats));
        });

        // The preset's stiffness c is the inverse of the compliance built from its E, G and nu
        // boxes (nu_ij / E_i = nu_ji / E_j), for the isotropic Steel and the orthotropic wood.
        [Theory]
        [InlineData(9)]
        [InlineData(18)]
        public void Preset_StiffnessInvertsCompliance(int preset)
        {
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    Get<ComboBox>(f, "matComboBox").SelectedIndex = preset;
                    double ex = Num(f, "ex"), ey = Num(f, "ey"), ez = Num(f, "ez"), pyz = Num(f, "pyz"), pzx = Num(f, "pzx"), pxy = Num(f, "pxy");
                    // Compliance s12 = -pxy / ex, s13 = -pzx / ez, s23 = -pyz / ey, written
                    // symmetric; c s must be the identity to four decimals.
                    double[,] s = { { 1 / ex, -pxy / ex, -pzx / ez }, { -pxy / ex, 1 / ey, -pyz / ey }, { -pzx / ez, -pyz / ey, 1 / ez } };
                    double[,] c = { { Num(f, "c11"), Num(f, "c12"), Num(f, "c13") }, { Num(f, "c12"), Num(f, "c22"), Num(f, "c23") }, { Num(f, "c13"), Num(f, "c23"), Num(f, "c33") } };
                    for (int i = 0; i < 3; i++)
                        for (int j = 0; j < 3; j++)
                            Assert.Equal(i == j ? 1 : 0, c[i, 0] * s[0, j] + c[i, 1] * s[1, j] + c[i, 2] * s[2, j], 4);
                    Assert.Equal(new[] { Num(f, "gyz"), Num(f, "gzx"), Num(f, "gxy") }, new[] { Num(f, "c44"), Num(f, "c55"), Num(f, "c66") });
                }
            });
        }

        // Air: a fluid has its bulk modulus in every normal and coupling term, no shear and nu = -1,
        // which the E update refuses.
        [Fact]
        public void Preset_Fluid_BulkOnlyAndNoEUpdate()
        {
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    Get<ComboBox>(f, "matComboBox").SelectedIndex = 15;
                    // The bulk value 138720 sits in both c11 and c12, with zero shear and pxy -1.
                    Assert.Equal(new[] { 138720.0, 138720, 0, -1 }, new[] { Num(f, "c11"), Num(f, "c12"), Num(f, "c44"), Num(f, "pxy") });
                    bool asked = false;
                    Dialogs.Answer(d => d.Text == "Update Material Paramter Error", d => { asked = true; d.DialogResult = DialogResult.OK; });
                    Fire(f, "eUpdateButton_Click");
                    Assert.True(asked);
                }
            });
        }

        // E = 2 G (1 + nu) for an isotropic material, from whichever two are given; unequal E
        // (anisotropic) is refused.
        [Fact]
        public void EGNuButtons_KeepIsotropicRelation()
        {
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    // E 2.4e10 and nu 0.2 give G = E / (2(1 + nu)) = 2.4e10 / 2.4 = 1e10.
                    foreach (string e in new[] { "ex", "ey", "ez" }) Box(f, e).Text = "2.4E+010";
                    foreach (string p in new[] { "pyz", "pzx", "pxy" }) Box(f, p).Text = "0.2";
                    Fire(f, "gUpdateButton_Click");
                    Assert.Equal(1e10, Num(f, "gzx"));
                    // G 9.6e9 gives nu = E / (2G) - 1 = 1.25 - 1 = 0.25.
                    foreach (string g in new[] { "gyz", "gzx", "gxy" }) Box(f, g).Text = "9.6E+009";
                    Fire(f, "pUpdateButton_Click");
                    Assert.Equal(0.25, Num(f, "pxy"));
                    // E is rebuilt from G and nu, 2 x 9.6e9 x 1.25 = 2.4e10, replacing the typed
                    // 1.
                    foreach (string e in new[] { "ex", "ey", "ez" }) Box(f, e).Text = "1";
                    Fire(f, "eUpdateButton_Click");
                    Assert.Equal(2.4e10, Num(f, "ey"));
                    // ey now differs from ex and ez, so the G update shows the error dialog.
                    Box(f, "ey").Text = "1.0E+010";
                    bool asked = false;
                    Dialogs.Answer(d => d.Text == "Update Material Paramter Error", d => { asked = true; d.DialogResult = DialogResult.OK; });
                    Fire(f, "gUpdateButton_Click");
                    Assert.True(asked);
                }
            });
        }
    }
}
