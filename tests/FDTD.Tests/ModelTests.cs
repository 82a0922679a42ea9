/*
 * Tests the interface's geometry types. Cube builds the six faces of a unit PML box, and Sum adds
 * their solid angles at a point so that inside, outside and on-face points can be checked against
 * 4π, 0 and 2π. Other tests check segment penetration codes, the snapping of normals by UnitPML,
 * the bounds kept by RecSurfList, and its refusal of a face already present.
 */
using System;
using FDTD_INTERFACE;
using Xunit;

namespace FDTD.Tests
{
    public class ModelTests
    {
        static Point3D P(double x, double y, double z) { return new Point3D(x, y, z); }

        // The unit cube [0,1]^3 as AddPMLLayer (MainForm.Pml.cs) builds a box on the face rsf at z = 0
        // with outward normal +z, one layer of thickness 1: same constructor, same corner order.
        static RecSurf[] Cube()
        {
            RecSurf rsf = new RecSurf(P(0, 0, 0), P(1, 0, 0), P(1, 1, 0), P(0, 1, 0), 0, 0, "m");
            // For this face UnitPML is (0, 0, 1), so adding it once lifts each corner by one layer
            // thickness.
            Vector3D d = rsf.norm.UnitPML;
            Point3D pd = rsf.pt0 + d, pd2 = rsf.pt1 + d, pd3 = rsf.pt2 + d, pd4 = rsf.pt3 + d;
            // The first face takes the base corners in reversed order, so its normal points
            // opposite to rsf's +z, away from the box.
            return new[] {
                new RecSurf(rsf.pt1, rsf.pt0, rsf.pt3, rsf.pt2, 0, 0, "PML", 1),
                new RecSurf(pd, pd2, pd3, pd4, 0, 0, "PML", 1),
                new RecSurf(rsf.pt0, rsf.pt1, pd2, pd, 0, 0, "PML", 1),
                new RecSurf(rsf.pt2, rsf.pt3, pd4, pd3, 0, 0, "PML", 1),
                new RecSurf(rsf.pt3, rsf.pt0, pd, pd4, 0, 0, "PML", 1),
                new RecSurf(rsf.pt1, rsf.pt2, pd3, pd2, 0, 0, "PML", 1) };
        }

        static double Sum(Point3D p)
        {
            double rad = 0;
            // Each face adds the solid angle it subtends at p, and only a closed box sums to a
            // whole multiple of 2π.
            foreach (RecSurf s in Cube()) rad += s.solidAngle(p);
            return rad;
        }

        // The model's bounds leave out "%" surfaces and, without the p prefix, PML ones, also when such a surface comes first.
        [Fact]
        public void Bounds_LeaveOutPercentAndPmlSurfaces_AlsoTheFirst()
        {
            var list = new RecSurfList();
            list.AddAbsRecSurfList(new RecSurf(P(-3, -3, 0), P(-2, -3, 0), P(-2, -2, 0), P(-3, -2, 0), 0, 0, "%hole"));
            list.AddAbsRecSurfList(new RecSurf(P(-2, 0, 0), P(-1, 0, 0), P(-1, 1, 0), P(-2, 1, 0), 0, 0, "PML", 1));
            list.AddAbsRecSurfList(new RecSurf(P(0, 0, 0), P(1, 0, 0), P(1, 1, 0), P(0, 1, 0), 0, 0, "m"));
            // minX and minY stay 0 because only "m" counts: the "%hole" at -3 and the PML at -2
            // are both left out. pminX is -2 because the PML face counts there. pminY stays 0
            // because the "%hole" is still left out, and the PML spans y 0..1.
            Assert.Equal(new double[] { 0, 0, -2, 0 }, new[] { list.minX, list.minY, list.pminX, list.pminY });
        }

        [Fact]
        public void SolidAngle_PMLBoxFaces_Give4PiInside0Outside2PiOnAFace()
        {
            Assert.Equal(4 * Math.PI, Sum(P(0.5, 0.5, 0.5)), 9);
            Assert.Equal(0, Sum(P(2, 0.5, 0.5)), 9);
            // (0.5, 0.5, 1) lies on the top face, so that face adds nothing and the other five
            // give half a sphere.
            Assert.Equal(2 * Math.PI, Sum(P(0.5, 0.5, 1)), 9);
        }

        [Fact]
        public void Penetrate_CrossingMissingAndStartingOnTheFace()
        {
            RecSurf top = Cube()[1];
            // The three segments cross the top face, pass beside it at x = 2, and start on it;
            // they give 2, 1 and 5.
            Assert.Equal(2, top.penetrate(P(0.5, 0.5, 0.5), P(0.5, 0.5, 1.5)));
            Assert.Equal(1, top.penetrate(P(2, 0.5, 0.5), P(2, 0.5, 1.5)));
            Assert.Equal(5, top.penetrate(P(0.5, 0.5, 1), P(0.5, 0.5, 1.5)));
        }

        [Fact]
        public void UnitPML_SnapsANearlyAxisAlignedNormalButNotAnObliqueOne()
        {
            Vector3D x = new Vector3D(1, 0, 0), z = new Vector3D(0, 0, 1);
            // A 1e-7 rise over unit length leaves the normal almost +z, and UnitPML must return
            // exactly (0, 0, 1).
            Vector3D nearly = new RecSurf(P(0, 0, 0), P(1, 0, 1e-7), P(1, 1, 1e-7), P(0, 1, 0), 0, 0, "m").norm;
            Assert.Equal(0.0, nearly.UnitPML * x);
            Assert.Equal(1.0, nearly.UnitPML * z);
            // At a 45° tilt the normal keeps its x component of -√0.5, so no snapping takes place.
            Vector3D oblique = new RecSurf(P(0, 0, 0), P(1, 0, 1), P(1, 1, 1), P(0, 1, 0), 0, 0, "m").norm;
            Assert.Equal(-Math.Sqrt(0.5), oblique.UnitPML * x, 12);
        }

        [Fact]
        public void FindCommonSurface_SameFaceInOtherCornerOrder_IsNotAddedTwice()
        {
            RecSurfList list = new RecSurfList();
            Assert.True(list.AddRecSurfList(new RecSurf(P(0, 0, 0), P(1, 0, 0), P(1, 1, 0), P(0, 1, 0), 0, 0, "m")));
            RecSurf same = new RecSurf(P(1, 1, 0), P(1, 0, 0), P(0, 0, 0), P(0, 1, 0), 0, 0, "m");
            // 3 is what FindCommonSurface returns for the same four corners taken in another
            // order, and it makes AddRecSurfList refuse the face.
            Assert.Equal(3, same.FindCommonSurface(list.SelectRecSurf(0)));
            Assert.False(list.AddRecSurfList(same));
            // A face that only shares the edge y = 0 with the first is still accepted.
            Assert.True(list.AddRecSurfList(new RecSurf(P(0, 0, 0), P(1, 0, 0), P(1, 0, 1), P(0, 0, 1), 0, 0, "m")));
        }
    }
}
