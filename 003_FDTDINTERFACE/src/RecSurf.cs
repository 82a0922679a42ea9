using System;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// Face given by four corner points in metres, with its material and boundary settings. A
    /// triangle is stored with pt3 equal to pt2.
    /// </summary>
    public class RecSurf
    {
        // Corners are stored as passed, not copied, so faces built from the same Point3D share it.
        public Point3D pt0;
        public Point3D pt1;
        public Point3D pt2;
        public Point3D pt3;

        public int matColor;
        public int matColorIndex;
        public string matName;
        public int boundCon;
        public int pmlLayer;
        public double pmlReduction;
        public double pmlTaper;
        public double pmlDelta;
        public double mck1;
        public double mck2;
        public double mck3;
        public double mck4;
        public double mck5;
        public double mck6;
        public double mck7;
        public int pmlflag;
        public int attBox;
        public int pmlFamily;

        // Relative tolerance of the plane and edge tests.
        private const double err = 1e-10;

        public RecSurf(Point3D pt0, Point3D pt1, Point3D pt2, Point3D pt3, int matColor, int matColorIndex, string matName)
            : this(pt0, pt1, pt2, pt3, matColor, matColorIndex, matName, 0)
        {
        }

        public RecSurf(Point3D pt0, Point3D pt1, Point3D pt2, Point3D pt3, int matColor, int matColorIndex, string matName, int pmlFamily)
        {
            this.pt0 = pt0;
            this.pt1 = pt1;
            this.pt2 = pt2;
            this.pt3 = pt3;
            this.matColor = matColor;
            this.matColorIndex = matColorIndex;
            this.matName = matName;
            this.pmlFamily = pmlFamily;
        }

        /// <summary>
        /// The form the model file is read with; the order of the four ints differs from the file's.
        /// </summary>
        public RecSurf(Point3D pt0, Point3D pt1, Point3D pt2, Point3D pt3, int matColor, int matColorIndex, int boundCon, int pmlLayer,
                        double pmlReduction, double pmlTaper, double pmlDelta,
                        double mck1, double mck2, double mck3, double mck4, double mck5, double mck6, double mck7,
                        string matName, int pmlflag, int attBox)
            : this(pt0, pt1, pt2, pt3, matColor, matColorIndex, matName, 0)
        {
            this.boundCon = boundCon;
            this.pmlLayer = pmlLayer;
            this.pmlReduction = pmlReduction;
            this.pmlTaper = pmlTaper;
            this.pmlDelta = pmlDelta;
            this.mck1 = mck1;
            this.mck2 = mck2;
            this.mck3 = mck3;
            this.mck4 = mck4;
            this.mck5 = mck5;
            this.mck6 = mck6;
            this.mck7 = mck7;
            this.pmlflag = pmlflag;
            this.attBox = attBox;
        }

        /// <summary>
        /// Not normalised. Its direction follows the pt0, pt1, pt2, pt3 winding as TriSurf's does,
        /// so the order 1,0,3,2 reverses it; with pt3 equal to pt2 it equals TriSurf's normal.
        /// </summary>
        public Vector3D norm
        {
            get { return (pt2 - pt0) ^ (pt3 - pt1); }
        }

        /// <summary>
        /// Average of the four corners.
        /// </summary>
        public Point3D gravPoint
        {
            get
            {
                return new Point3D((pt0.x + pt1.x + pt2.x + pt3.x) / 4.0, (pt0.y + pt1.y + pt2.y + pt3.y) / 4.0, (pt0.z + pt1.z + pt2.z + pt3.z) / 4.0);
            }
        }

        public double minX { get { return Math.Min(Math.Min(pt0.x, pt1.x), Math.Min(pt2.x, pt3.x)); } }
        public double maxX { get { return Math.Max(Math.Max(pt0.x, pt1.x), Math.Max(pt2.x, pt3.x)); } }
        public double minY { get { return Math.Min(Math.Min(pt0.y, pt1.y), Math.Min(pt2.y, pt3.y)); } }
        public double maxY { get { return Math.Max(Math.Max(pt0.y, pt1.y), Math.Max(pt2.y, pt3.y)); } }
        public double minZ { get { return Math.Min(Math.Min(pt0.z, pt1.z), Math.Min(pt2.z, pt3.z)); } }
        public double maxZ { get { return Math.Max(Math.Max(pt0.z, pt1.z), Math.Max(pt2.z, pt3.z)); } }

        /// <summary>
        /// Corners in metres. The list items put the name between ": " and the first '(', so this
        /// text starts with '(' and holds no ':'.
        /// </summary>
        public string DataOut
        {
            get { return Corners(1.0); }
        }

        public string DataOutmm
        {
            get { return Corners(1.0E3); }
        }

        public string DataOutmicrom
        {
            get { return Corners(1.0E6); }
        }

        private string Corners(double scale)
        {
            return String.Format("({0:0.000}, {1:0.000}, {2:0.000}) , ({3:0.000}, {4:0.000}, {5:0.000}) , ({6:0.000}, {7:0.000}, {8:0.000}) , ({9:0.000}, {10:0.000}, {11:0.000})",
                                    pt0.x * scale, pt0.y * scale, pt0.z * scale, pt1.x * scale, pt1.y * scale, pt1.z * scale,
                                    pt2.x * scale, pt2.y * scale, pt2.z * scale, pt3.x * scale, pt3.y * scale, pt3.z * scale);
        }

        /// <summary>
        /// Corners read in mm are turned into metres in place.
        /// </summary>
        public void unitLengthChange()
        {
            Scale(1.0E-3);
        }

        /// <summary>
        /// Corners read in micrometres are turned into metres in place.
        /// </summary>
        public void unitLengthChangeM()
        {
            Scale(1.0E-6);
        }

        private void Scale(double s)
        {
            foreach (Point3D p in new Point3D[] { pt0, pt1, pt2, pt3 })
            {
                p.x *= s;
                p.y *= s;
                p.z *= s;
            }
        }

        /// <summary>
        /// Reverses the winding of a four-corner face (0,1,2,3 to 0,3,2,1); twice restores it.
        /// </summary>
        public void normChangeRec()
        {
            Point3D tmp = pt1;
            pt1 = pt3;
            pt3 = tmp;
        }

        /// <summary>
        /// Reverses the winding of a triangle (pt3 equal to pt2) by swapping pt0 and pt1, so pt3
        /// stays equal to pt2; twice restores it.
        /// </summary>
        public void normChangeTri()
        {
            Point3D tmp = pt0;
            pt0 = pt1;
            pt1 = tmp;
        }

        /// <summary>
        /// Signed solid angle of the face seen from p, positive when p lies behind the face (against
        /// its normal). Summed over a closed body with outward normals it gives 4pi inside, 2pi on
        /// a face, pi on an edge, pi/2 at a corner and 0 outside; a face p lies in adds 0.
        /// </summary>
        public double solidAngle(Point3D p)
        {
            return Triangle(p, pt0, pt1, pt2) + Triangle(p, pt0, pt2, pt3);
        }

        // Solid angle of the triangle a, b, c (van Oosterom and Strackee); 0 when p is in its plane.
        private static double Triangle(Point3D p, Point3D a, Point3D b, Point3D c)
        {
            Vector3D r1 = a - p;
            Vector3D r2 = b - p;
            Vector3D r3 = c - p;
            double l1 = r1.Length;
            double l2 = r2.Length;
            double l3 = r3.Length;
            double num = r1 * (r2 ^ r3);
            if (Math.Abs(num) <= err * l1 * l2 * l3) return 0.0;
            double den = l1 * l2 * l3 + (r1 * r2) * l3 + (r1 * r3) * l2 + (r2 * r3) * l1;
            return 2.0 * Math.Atan2(num, den);
        }

        /// <summary>
        /// Segment p-q against the face: 0 parallel to its plane (or a face with no area), 1 no
        /// crossing, 2 crosses inside the face, 3 q lies on the face, 4 crosses on an edge or
        /// corner, 5 p lies on the face.
        /// </summary>
        public int penetrate(Point3D p, Point3D q)
        {
            Vector3D n = norm.Unit;
            if (n.Length == 0) return 0;
            double tol = err * Math.Max(Math.Max((pt2 - pt0).Length, (pt3 - pt1).Length), (q - p).Length);
            double dp = n * (p - pt0);
            double dq = n * (q - pt0);
            if (Math.Abs(dp) <= tol && Inside(p, n, tol) >= 0) return 5;
            if (Math.Abs(dp - dq) <= tol) return 0;
            if ((dp > tol && dq > tol) || (dp < -tol && dq < -tol) || Math.Abs(dp) <= tol) return 1;
            Point3D x = p + (dp / (dp - dq)) * (q - p);
            int inside = Inside(x, n, tol);
            if (inside < 0) return 1;
            if (Math.Abs(dq) <= tol) return 3;
            return (inside == 0) ? 4 : 2;
        }

        // Where x (in the face's plane) lies: -1 outside, 0 on an edge or corner, 1 inside.
        private int Inside(Point3D x, Vector3D n, double tol)
        {
            Point3D[] c = { pt0, pt1, pt2, pt3 };
            int result = 1;
            for (int i = 0; i < 4; i++)
            {
                Vector3D e = c[(i + 1) % 4] - c[i];
                // A triangle's pt2-pt3 edge has no length and no side.
                if (e.Length <= tol) continue;
                double s = ((e ^ (x - c[i])) * n) / e.Length;
                if (s < -tol) return -1;
                if (s <= tol) result = 0;
            }
            return result;
        }

        /// <summary>
        /// Corners shared with o, found by Point3D.FindSamePoint: 3 the same face (every corner of
        /// each is a corner of the other, in any order), else 2 two or more shared corners (an
        /// edge), 1 one shared corner, 0 none.
        /// </summary>
        public int FindCommonSurface(RecSurf o)
        {
            Point3D[] mine = { pt0, pt1, pt2, pt3 };
            Point3D[] other = { o.pt0, o.pt1, o.pt2, o.pt3 };
            if (AllFound(mine, other) && AllFound(other, mine)) return 3;
            int count = 0;
            for (int i = 0; i < 4; i++)
            {
                // A corner repeated in this face (a triangle's pt3) is counted once.
                bool repeated = false;
                for (int j = 0; j < i; j++)
                    if (mine[i].FindSamePoint(mine[j])) repeated = true;
                if (!repeated && AllFound(new Point3D[] { mine[i] }, other)) count++;
            }
            return Math.Min(count, 2);
        }

        private static bool AllFound(Point3D[] pts, Point3D[] among)
        {
            foreach (Point3D p in pts)
            {
                bool found = false;
                foreach (Point3D a in among)
                    if (p.FindSamePoint(a)) found = true;
                if (!found) return false;
            }
            return true;
        }
    }
}
