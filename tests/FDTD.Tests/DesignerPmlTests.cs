using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FDTD_INTERFACE;
using Xunit;

namespace FDTD.Tests
{
    public class DesignerPmlTests
    {
        static object Field(MainForm f, string name) =>
            typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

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
                    var surfList = (RecSurfList)Field(f, "surfList");
                    var o = new Point3D(0, 0, 0); var x = new Point3D(1, 0, 0); var y = new Point3D(0, 1, 0); var z = new Point3D(0, 0, 1);
                    surfList.AddAbsRecSurfList(new RecSurf(o, z, new Point3D(0, 1, 1), y, 0, 0, "m"));
                    surfList.AddAbsRecSurfList(new RecSurf(o, x, new Point3D(1, 0, 1), z, 0, 0, "m"));
                    surfList.AddAbsRecSurfList(new RecSurf(o, y, new Point3D(1, 1, 0), x, 0, 0, "m"));
                    foreach (string axis in new[] { "x", "y", "z" })
                    {
                        ((RadioButton)Field(f, axis + "GridRadioButton")).Checked = true;
                        ((TextBox)Field(f, "iniPointTextBox")).Text = "0";
                        ((TextBox)Field(f, "endPointTextBox")).Text = "1000";
                        ((TextBox)Field(f, "deltaTextBox")).Text = "100";
                        typeof(MainForm).GetMethod("gridAddButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, System.EventArgs.Empty });
                    }
                    ((TextBox)Field(f, "dtTextBox")).Text = "1e-3";
                    var list = (ListBox)Field(f, "SurfListListBox");
                    for (int i = 0; i < 3; i++) { list.Items.Add(i + " : m " + surfList.SelectRecSurf(i).DataOutmm); list.SetSelected(i, true); }
                    ((RadioButton)Field(f, "b1RadioButton")).Checked = true;
                    ((TextBox)Field(f, "pmlLTextBox")).Text = "5";
                    dirs = ((PMLBoxList)Field(f, "pmlBoxList")).pmlboxList.Select(b => b.dirX + "," + b.dirY + "," + b.dirZ).ToArray();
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
                    var surfList = (RecSurfList)Field(f, "surfList");
                    var p = new Point3D[8];
                    for (int i = 0; i < 8; i++) p[i] = new Point3D(i & 1, (i >> 1) & 1, (i >> 2) & 1);
                    foreach (int[] q in new[] { new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 } })
                        surfList.AddAbsRecSurfList(new RecSurf(p[q[0]], p[q[1]], p[q[2]], p[q[3]], 0, 0, "m"));
                    foreach (string axis in new[] { "x", "y", "z" })
                    {
                        ((RadioButton)Field(f, axis + "GridRadioButton")).Checked = true;
                        ((TextBox)Field(f, "iniPointTextBox")).Text = "0";
                        ((TextBox)Field(f, "endPointTextBox")).Text = "1000";
                        ((TextBox)Field(f, "deltaTextBox")).Text = "100";
                        typeof(MainForm).GetMethod("gridAddButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, System.EventArgs.Empty });
                    }
                    ((TextBox)Field(f, "dtTextBox")).Text = "1e-3";
                    var list = (ListBox)Field(f, "SurfListListBox");
                    for (int i = 0; i < 6; i++) list.Items.Add(i + " : m " + surfList.SelectRecSurf(i).DataOutmm);
                    list.SetSelected(1, true);
                    var pml = (TextBox)Field(f, "pmlLTextBox");
                    pml.Text = "5";
                    faces = surfList.Count;
                    var box = surfList.recSurfList.Skip(6).ToList();
                    normals = box.Select(s => s.norm.UnitPML.x + "," + s.norm.UnitPML.y + "," + s.norm.UnitPML.z).OrderBy(s => s, System.StringComparer.Ordinal).ToArray();
                    span = new[] { box.Min(s => s.minX), box.Max(s => s.maxX), box.Min(s => s.minY), box.Max(s => s.maxY) };
                    grid = ((ComboBox)Field(f, "xGridComboBox")).Items.Cast<string>().ToArray();
                    pml.Text = "0";
                    facesAfter = surfList.Count;
                    gridAfter = ((ComboBox)Field(f, "xGridComboBox")).Items.Cast<string>().ToArray();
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
