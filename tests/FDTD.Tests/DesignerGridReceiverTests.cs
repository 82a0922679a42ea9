/*
 * Drives the designer's grid, receiver, output-plane and output-format controls on a model built
 * from the six faces of a unit cube. OnCube builds that model on a fresh, shown form and runs each
 * test body on the STA thread. The bodies type into boxes and fire button handlers, answering
 * pattern dialogs through Answer. They then read back the combo box items and the receiver list.
 * The cube's 0..1000 mm extent is the bound against which out-of-model segments, receivers and
 * planes are refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FDTD_INTERFACE;
using Xunit;

namespace FDTD.Tests
{
    /// <summary>Grids, receivers, output planes and output settings on a unit cube (0..1 m) in the designer, lengths typed in mm.</summary>
    public class DesignerGridReceiverTests : FormTest
    {
        /// <summary>
        /// Every combo item here is a string, so Cast&lt;string&gt; would throw if any other type
        /// were added.
        /// </summary>
        static string[] Items(MainForm f, string combo) => Get<ComboBox>(f, combo).Items.Cast<string>().ToArray();
        /// <summary>
        /// Subtracting the origin turns each stored receiver point into a vector, which is in
        /// metres: 250 mm typed comes back as 0.25.
        /// </summary>
        static Vector3D[] Metres(MainForm f) => Get<List<receivePoint3D>>(f, "rptList").Select(r => r.pt - new Point3D(0, 0, 0)).ToArray();
        /// <summary>
        /// Six decimals and no trailing zeros, so 0.25 prints as "0.25", not "0.250000".
        /// </summary>
        static string[] Points(MainForm f) => Metres(f).Select(v => $"{v.x:0.######},{v.y:0.######},{v.z:0.######}").ToArray();

        /// <summary>Runs body on a shown MainForm holding the six faces of the unit cube.</summary>
        static void OnCube(Action<MainForm> body) => Sta.Run(() =>
        {
            using (var f = new MainForm())
            {
                f.Show();
                var p = new Point3D[8];
                // Bit 0 of i gives x, bit 1 y and bit 2 z; for example i = 6 is (0, 1, 1).
                for (int i = 0; i < 8; i++) p[i] = new Point3D(i & 1, (i >> 1) & 1, (i >> 2) & 1);
                // The six quads are the faces x = 0, x = 1, y = 0, y = 1, z = 0 and z = 1, in that
                // order, so surface 1 is the x = 1 face.
                foreach (int[] q in new[] { new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 } })
                    Get<RecSurfList>(f, "surfList").AddAbsRecSurfList(new RecSurf(p[q[0]], p[q[1]], p[q[2]], p[q[3]], 0, 0, "m"));
                body(f);
            }
        });

        static void AddGrid(MainForm f, string from, string to, string delta)
        {
            // Each axis takes its own start, end and step in mm; the axis is the one whose
            // GridRadioButton is checked.
            Type(f, "iniPointTextBox", from); Type(f, "endPointTextBox", to); Type(f, "deltaTextBox", delta);
            Fire(f, "gridAddButton_Click");
        }

        /// <summary>Answers the next dialog of type T: sets the named boxes (a number in a combo box is its index) and presses OK.</summary>
        static void Answer<T>(params string[] nameValue) where T : Form => Dialogs.Answer(d => d is T, d =>
        {
            // nameValue holds alternating control names and values, so an odd-length array leaves
            // its last name unused.
            for (int i = 0; i < nameValue.Length; i += 2)
            {
                // First throws if the dialog has no control of that name, which makes a mistyped
                // name fail the test.
                Control c = Dialogs.All(d).First(x => x.Name == nameValue[i]);
                // For a combo box the value is parsed as an index, not matched against item text.
                if (c is ComboBox combo) combo.SelectedIndex = int.Parse(nameValue[i + 1]); else c.Text = nameValue[i + 1];
            }
            d.AcceptButton.PerformClick();
        });

        [Fact]
        public void Grid_AddDeleteAndDeleteAll_OnEachAxis()
        {
            var seen = new List<string[]>();
            OnCube(f =>
            {
                foreach (string axis in new[] { "x", "y", "z" })
                {
                    Get<RadioButton>(f, axis + "GridRadioButton").Checked = true;
                    // 500 to 1000 at 50 is 10 cells and 0 to 500 at 100 is 5. The list is ordered
                    // by start and renumbered, so the later 0..500 segment becomes item 0.
                    AddGrid(f, "500", "1000", "50");
                    AddGrid(f, "0", "500", "100");
                    seen.Add(Items(f, axis + "GridComboBox"));
                    Get<ComboBox>(f, axis + "GridComboBox").SelectedIndex = 0;
                    // Deleting item 0 removes 0..500, and the remaining segment is renumbered to
                    // 0.
                    Fire(f, "gridDelButton_Click");
                    seen.Add(Items(f, axis + "GridComboBox"));
                    Fire(f, "gridAllDelButton_Click");
                    seen.Add(Items(f, axis + "GridComboBox"));
                }
            });
            for (int a = 0; a < 3; a++)
            {
                Assert.Equal(new[] { "0 : 0.000 <> 500.000 : 100.000 (5)", "1 : 500.000 <> 1000.000 : 50.000 (10)" }, seen[3 * a]);
                Assert.Equal(new[] { "0 : 500.000 <> 1000.000 : 50.000 (10)" }, seen[3 * a + 1]);
                Assert.Empty(seen[3 * a + 2]);
            }
        }

        // A segment past the model is refused; one that starts where another ends takes over its
        // leftover: 0..500 at 300 is 2 cells ending 100 mm past 500, so 500..1000 at 100 is 4 cells.
        [Fact]
        public void Grid_RefusesSegmentOutsideModel_AndCarriesLeftoverIntoJoiningSegment()
        {
            string[] items = null;
            OnCube(f =>
            {
                // 1100 mm lies past the cube's 1000 mm, so this segment never appears in the list.
                AddGrid(f, "900", "1100", "100");
                AddGrid(f, "0", "500", "300");
                AddGrid(f, "500", "1000", "100");
                items = Items(f, "xGridComboBox");
            });
            Assert.Equal(new[] { "0 : 0.000 <> 500.000 : 300.000 (2)", "1 : 500.000 <> 1000.000 : 100.000 (4)" }, items);
        }

        // PML grid segments belong to the PML layer: neither delete nor delete all removes them.
        [Fact]
        public void Grid_DeleteAndDeleteAll_KeepPmlSegments()
        {
            string[] afterDel = null, afterAll = null;
            OnCube(f =>
            {
                foreach (string axis in new[] { "x", "y", "z" })
                {
                    Get<RadioButton>(f, axis + "GridRadioButton").Checked = true;
                    // Every axis needs its segments before the PML is set up; only x is inspected
                    // afterwards.
                    AddGrid(f, "0", "1000", "100");
                }
                Get<RadioButton>(f, "xGridRadioButton").Checked = true;
                Type(f, "dtTextBox", "1e-3");
                var list = Get<ListBox>(f, "SurfListListBox");
                // The surface list box is filled by hand with one entry per cube face so that a
                // face can be selected.
                for (int i = 0; i < 6; i++) list.Items.Add(i + " : m " + Get<RecSurfList>(f, "surfList").SelectRecSurf(i).DataOutmm);
                list.SetSelected(1, true);
                // Selecting the x = 1 face and a PML thickness of 2 adds "1000 <> 1200 : 100 (2)
                // PML". That is two cells at the last segment's 100 mm step, beyond the model
                // edge.
                Type(f, "pmlLTextBox", "2");
                Get<ComboBox>(f, "xGridComboBox").SelectedIndex = 1;
                // Item 1, the PML segment, is the selection, yet the expected list after the
                // delete still holds both segments.
                Fire(f, "gridDelButton_Click");
                afterDel = Items(f, "xGridComboBox");
                Fire(f, "gridAllDelButton_Click");
                afterAll = Items(f, "xGridComboBox");
            });
            Assert.Equal(new[] { "0 : 0.000 <> 1000.000 : 100.000 (10)", "1 : 1000.000 <> 1200.000 : 100.000 (2) PML" }, afterDel);
            Assert.Equal(new[] { "0 : 1000.000 <> 1200.000 : 100.000 (2) PML" }, afterAll);
        }

        // A point past the last whole cell of the last segment still gets that segment's index.
        [Fact]
        public void SourceIndex_InTheLastSegmentsLeftover() => OnCube(f =>
        {
            Get<RadioButton>(f, "xGridRadioButton").Checked = true;
            AddGrid(f, "0", "1000", "300");
            // At 300 mm, three whole cells reach 900 mm; 950 lies in the 100 mm leftover, and the
            // label still shows (4).
            Type(f, "sourceXTextBox", "950");
            Assert.Equal("(4)", Get<Label>(f, "idrLabel").Text);
        });

        [Fact]
        public void Receivers_AddDeleteAndDeleteAll()
        {
            string[] added = null, deleted = null, all = null;
            OnCube(f =>
            {
                // s3 selects z Velocity, as the listed items show.
                Get<RadioButton>(f, "s3RadioButton").Checked = true;
                Type(f, "receiveXTextBox", "250"); Type(f, "receiveYTextBox", "500"); Type(f, "receiveZTextBox", "750");
                Fire(f, "receiveAddButton_Click");
                // Only x changes, so the second receiver keeps y 500 and z 750 from the boxes.
                Type(f, "receiveXTextBox", "100");
                Fire(f, "receiveAddButton_Click");
                added = Items(f, "receiveComboBox").Concat(Points(f)).ToArray();
                Get<ComboBox>(f, "receiveComboBox").SelectedIndex = 0;
                // Deleting item 0 removes the 250 mm receiver from both the combo box and the
                // point list, and the other one is renumbered 0.
                Fire(f, "receiveDelButton_Click");
                deleted = Items(f, "receiveComboBox");
                Fire(f, "receiveAllDelButton_Click");
                all = Items(f, "receiveComboBox").Concat(Points(f)).ToArray();
            });
            Assert.Equal(new[] { "0 : x=250.000, y=500.000, z=750.000 : z Velocity", "1 : x=100.000, y=500.000, z=750.000 : z Velocity", "0.25,0.5,0.75", "0.1,0.5,0.75" }, added);
            Assert.Equal(new[] { "0 : x=100.000, y=500.000, z=750.000 : z Velocity" }, deleted);
            Assert.Empty(all);
        }

        // The same point and quantity twice is one receiver; another quantity there is another;
        // a point outside the model is refused.
        [Fact]
        public void Receivers_DropDuplicatesAndPointsOutsideModel()
        {
            string[] points = null;
            OnCube(f =>
            {
                // s0 and s1 are Sound Pressure and x Velocity. x = 1000 lies on the cube's face
                // and is accepted, while 1001 is just outside and refused.
                foreach (string[] r in new[] { new[] { "s0", "1000" }, new[] { "s0", "1000" }, new[] { "s1", "1000" }, new[] { "s0", "1001" } })
                {
                    Get<RadioButton>(f, r[0] + "RadioButton").Checked = true;
                    Type(f, "receiveXTextBox", r[1]); Type(f, "receiveYTextBox", "0"); Type(f, "receiveZTextBox", "0");
                    Fire(f, "receiveAddButton_Click");
                }
                points = Items(f, "receiveComboBox");
            });
            Assert.Equal(new[] { "0 : x=1000.000, y=0.000, z=0.000 : Sound Pressure", "1 : x=1000.000, y=0.000, z=0.000 : x Velocity" }, points);
        }

        // A 3 x 4 grid on the plane y = 500 mm from (100, 200) mm in steps of 200 and 300 mm: the
        // row at z = 1100 mm is outside the model, so 9 points remain.
        [Fact]
        public void SurfacePattern_AddsGridPointsInsideModel()
        {
            string[] points = null;
            OnCube(f =>
            {
                // Quantity index 2 is y Velocity, and plane index 1 varies x and z at fixed y =
                // 500. x runs 100, 300, 500 and z runs 200, 500, 800, 1100; the z = 1100 row falls
                // outside.
                Answer<SurfMultiRptDialog>("quantityComboBox", "2", "planeComboBox", "1", "startXTextBox", "100", "startYTextBox", "500", "startZTextBox", "200",
                    "intervalXTextBox", "200", "intervalZTextBox", "300", "pointXTextBox", "3", "pointZTextBox", "4");
                Fire(f, "surfMultiRptButton_Click");
                points = Points(f);
                Assert.EndsWith(": y Velocity", Items(f, "receiveComboBox")[0]);
            });
            // Points come out with x as the outer loop and z as the inner one.
            Assert.Equal(new[] { "0.1,0.5,0.2", "0.1,0.5,0.5", "0.1,0.5,0.8", "0.3,0.5,0.2", "0.3,0.5,0.5", "0.3,0.5,0.8", "0.5,0.5,0.2", "0.5,0.5,0.5", "0.5,0.5,0.8" }, points);
        }

        // 4 points on a ring of 200 mm round the centre in the XY plane, the first on +y.
        [Fact]
        public void CirclePattern_AddsRingPoints()
        {
            string[] points = null;
            OnCube(f =>
            {
                // Plane index 2 is XY, and the four points sit 90 degrees apart, going +y, +x, -y,
                // -x from the centre.
                Answer<CircMultiRptDialog>("quantityComboBox", "0", "planeComboBox", "2", "centerXTextBox", "500", "centerYTextBox", "500", "centerZTextBox", "500",
                    "radiusTextBox", "200", "pointATextBox", "4");
                Fire(f, "circMultiRptButton_Click");
                points = Points(f);
            });
            Assert.Equal(new[] { "0.5,0.7,0.5", "0.7,0.5,0.5", "0.5,0.3,0.5", "0.3,0.5,0.5" }, points);
        }

        // 4 points on a sphere of 100 mm round the centre, at evenly spaced heights.
        [Fact]
        public void FibonacciPattern_AddsPointsOnSphere()
        {
            Vector3D[] points = null;
            OnCube(f =>
            {
                Answer<FibonacciMultiRptDialog>("quantityComboBox", "0", "centerXTextBox", "500", "centerYTextBox", "500", "centerZTextBox", "500",
                    "radiusTextBox", "100", "pointATextBox", "4");
                Fire(f, "fibonacciMultiRptButton_Click");
                points = Metres(f);
            });
            // The expected heights equal 0.5 + 0.1 × (2i + 1 − 4) / 4 for i = 0..3, that is the
            // centre ± 0.025 and ± 0.075 m.
            Assert.Equal(new[] { 0.425, 0.475, 0.525, 0.575 }, points.Select(v => Math.Round(v.z, 9)));
            // Each point is also exactly one radius, 0.1 m, from the centre, whatever its angle.
            Assert.All(points, v => Assert.Equal(0.1, (v - new Vector3D(0.5, 0.5, 0.5)).Length, 9));
        }

        // Planes: added once each, refused outside the model, deleted one or all.
        [Fact]
        public void OutputPlanes_AddDeleteAndDeleteAll()
        {
            string[] added = null, deleted = null, all = null;
            OnCube(f =>
            {
                // The second yz plane at 250 is a duplicate and is dropped; an xz plane at 1500 mm
                // is outside the cube and refused.
                foreach (string[] s in new[] { new[] { "surfYZ", "250" }, new[] { "surfYZ", "250" }, new[] { "surfXY", "250" }, new[] { "surfXZ", "1500" } })
                {
                    Get<RadioButton>(f, s[0] + "RadioButton").Checked = true;
                    Type(f, "SurfTextBox", s[1]);
                    Fire(f, "surfAddButton_Click");
                }
                added = Items(f, "surfComboBox");
                Get<ComboBox>(f, "surfComboBox").SelectedIndex = 0;
                // Deleting item 0 removes the yz plane and renumbers the xy plane to 0.
                Fire(f, "surfDelButton_Click");
                deleted = Items(f, "surfComboBox");
                Fire(f, "surfAllDelButton_Click");
                all = Items(f, "surfComboBox");
            });
            Assert.Equal(new[] { "0 : x=250.000 : yz Surface", "1 : z=250.000 : xy Surface" }, added);
            Assert.Equal(new[] { "0 : z=250.000 : xy Surface" }, deleted);
            Assert.Empty(all);
        }

        // Negative frame counts and ratio become 0; the format chosen enables the settings it uses.
        [Fact]
        public void OutputSettings_ClampNegativesAndEnableTheChosenFormatsGroups()
        {
            var seen = new List<string>();
            OnCube(f =>
            {
                foreach (string box in new[] { "dframeTextBox", "dpframeTextBox", "ratioTextBox" })
                {
                    // Each box is read back straight after typing, so the clamp happens when the
                    // text is entered.
                    Type(f, box, "-5");
                    seen.Add(Get<TextBox>(f, box).Text);
                }
                foreach (string radio in new[] { "paraviewRadioButton", "matlabRadioButton", "matlabparaviewRadioButton" })
                {
                    // Paraview alone enables only the paraview group, Matlab both Matlab groups,
                    // and the combined choice all three.
                    Get<RadioButton>(f, radio).Checked = true;
                    seen.Add(string.Join(",", new[] { "matlabSurfGroupBox", "matlabPointGroupBox", "paraviewGroupBox" }.Select(g => Get<GroupBox>(f, g).Enabled)));
                }
            });
            // The ratio box shows zero in "E" format, which depends on the current culture, so the
            // expected value is built the same way.
            Assert.Equal(new[] { "0", "0", 0.0.ToString("E"), "False,False,True", "True,True,False", "True,True,True" }, seen);
        }
    }
}
