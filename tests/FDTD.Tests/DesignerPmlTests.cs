using System.Linq;
using System.Windows.Forms;
using FDTD_INTERFACE;
using Xunit;

namespace FDTD.Tests
{
    public class DesignerPmlTests : FormTest
    {
        // Grids 0-1000 mm at 100 mm on each axis and dt 1e-3 ms, as createPML needs; lists the
        // surfaces and returns the list box.
        static ListBox GridAndList(MainForm f, RecSurfList surfList)
        {
            foreach (string axis in new[] { "x", "y", "z" })
            {
                Get<RadioButton>(f, axis + "GridRadioButton").Checked = true;
                Type(f, "iniPointTextBox", "0");
                Type(f, "endPointTextBox", "1000");
                Type(f, "deltaTextBox", "100");
                Fire(f, "gridAddButton_Click");
            }
            Type(f, "dtTextBox", "1e-3");
            var list = Get<ListBox>(f, "SurfListListBox");
            for (int i = 0; i < surfList.Count; i++) list.Items.Add(i + " : m " + surfList.SelectRecSurf(i).DataOutmm);
            return list;
        }

        // Three faces of a unit cube meeting at the origin get PML together: one box on each face,
        // one on each edge where two boxes meet and one on the corner, each with the directions
        // of the boxes it joins.
        [Fact]
        public void Pml_OnThreeMeetingFaces_FillsEdgesAndCorner()
        {
            string[] dirs = null;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    var surfList = Get<RecSurfList>(f, "surfList");
                    var o = new Point3D(0, 0, 0); var x = new Point3D(1, 0, 0); var y = new Point3D(0, 1, 0); var z = new Point3D(0, 0, 1);
                    surfList.AddAbsRecSurfList(new RecSurf(o, z, new Point3D(0, 1, 1), y, 0, 0, "m"));
                    surfList.AddAbsRecSurfList(new RecSurf(o, x, new Point3D(1, 0, 1), z, 0, 0, "m"));
                    surfList.AddAbsRecSurfList(new RecSurf(o, y, new Point3D(1, 1, 0), x, 0, 0, "m"));
                    var list = GridAndList(f, surfList);
                    for (int i = 0; i < 3; i++) list.SetSelected(i, true);
                    Get<RadioButton>(f, "b1RadioButton").Checked = true;
                    Get<TextBox>(f, "pmlLTextBox").Text = "5";
                    dirs = Get<PMLBoxList>(f, "pmlBoxList").pmlboxList.Select(b => b.dirX + "," + b.dirY + "," + b.dirZ).ToArray();
                }
            });
            Assert.Equal(new[] { "-1,0,0", "0,-1,0", "-1,-1,0", "0,0,-1", "-1,0,-1", "0,-1,-1", "-1,-1,-1" }, dirs);
        }

        // A PML of 5 layers on the +x face of a unit cube gridded at 100 mm is a closed box of six
        // faces from x = 1 m to 1.5 m with a 100 mm PML grid segment behind the face; a count of 0
        // takes both away again.
        [Fact]
        public void Pml_OnOneFace_BuildsSixFacedBoxAndGridSegment_AndZeroRemovesThem()
        {
            string[] normals = null, grid = null, gridAfter = null;
            double[] span = null;
            int faces = 0, facesAfter = 0;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    var surfList = Get<RecSurfList>(f, "surfList");
                    var p = new Point3D[8];
                    for (int i = 0; i < 8; i++) p[i] = new Point3D(i & 1, (i >> 1) & 1, (i >> 2) & 1);
                    foreach (int[] q in new[] { new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 } })
                        surfList.AddAbsRecSurfList(new RecSurf(p[q[0]], p[q[1]], p[q[2]], p[q[3]], 0, 0, "m"));
                    GridAndList(f, surfList).SetSelected(1, true);
                    var pml = Get<TextBox>(f, "pmlLTextBox");
                    pml.Text = "5";
                    faces = surfList.Count;
                    var box = surfList.recSurfList.Skip(6).ToList();
                    normals = box.Select(s => s.norm.UnitPML.x + "," + s.norm.UnitPML.y + "," + s.norm.UnitPML.z).OrderBy(s => s, System.StringComparer.Ordinal).ToArray();
                    span = new[] { box.Min(s => s.minX), box.Max(s => s.maxX), box.Min(s => s.minY), box.Max(s => s.maxY) };
                    grid = Get<ComboBox>(f, "xGridComboBox").Items.Cast<string>().ToArray();
                    pml.Text = "0";
                    facesAfter = surfList.Count;
                    gridAfter = Get<ComboBox>(f, "xGridComboBox").Items.Cast<string>().ToArray();
                }
            });
            Assert.Equal(12, faces);
            Assert.Equal(new[] { "-1,0,0", "0,-1,0", "0,0,-1", "0,0,1", "0,1,0", "1,0,0" }, normals);
            Assert.Equal(new[] { 1.0, 1.5, 0.0, 1.0 }, span);
            Assert.Equal(new[] { "0 : 0.000 <> 1000.000 : 100.000 (10)", "1 : 1000.000 <> 1500.000 : 100.000 (5) PML" }, grid);
            Assert.Equal(6, facesAfter);
            Assert.Equal(new[] { "0 : 0.000 <> 1000.000 : 100.000 (10)" }, gridAfter);
        }
    }
}
