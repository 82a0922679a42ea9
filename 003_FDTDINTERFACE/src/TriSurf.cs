/*
 * Represents a triangle by three points. From them it derives a text form of the coordinates, a
 * vector built from the two edges leaving pt0, and the lowest and highest value on each axis. Each
 * min/max getter starts from pt0 and compares against pt1 and pt2, so together they describe the
 * triangle's axis-aligned bounding box.
 */
using System;

namespace FDTD_INTERFACE
{
    public class TriSurf
    {
        private Point3D pt0;
        private Point3D pt1;
        private Point3D pt2;

        /// <summary>
        /// Scratch fields that every read of norm overwrites; nothing else in the class reads them.
        /// </summary>
        private Vector3D vec01;
        private Vector3D vec02;

        /// <summary>
        /// Starts from three Point3D values made by Point3D's parameterless constructor.
        /// </summary>
        public TriSurf()
        {
            this.pt0 = new Point3D();
            this.pt1 = new Point3D();
            this.pt2 = new Point3D();
        }

        /// <summary>
        /// Stores the given points as passed, with no checks on them.
        /// </summary>
        public TriSurf(Point3D pt0, Point3D pt1, Point3D pt2)
        {
            this.pt0 = pt0;
            this.pt1 = pt1;
            this.pt2 = pt2;
        }

        public string DataOut
        {
            get
            {
                // Each coordinate is printed with two decimals (1.236 prints as 1.24) in the
                // current culture's number format. The three points are joined by " , ".
                return (String.Format("({0:0.00}, {1:0.00}, {2:0.00}) , ({3:0.00}, {4:0.00}, {5:0.00}) , ({6:0.00}, {7:0.00}, {8:0.00})",
                                                pt0.x, pt0.y, pt0.z, pt1.x, pt1.y, pt1.z, pt2.x, pt2.y, pt2.z));
            }
        }

        public Vector3D norm
        {
            get
            {
                Vector3D returnVal = new Vector3D();
                // Both edges start at pt0, and pt1's edge is the left operand of Vector3D's ^
                // operator. Swapping pt1 and pt2 therefore passes the operands in the other order.
                this.vec01 = pt1 - pt0;
                this.vec02 = pt2 - pt0;

                returnVal = (vec01 ^ vec02);

                return returnVal;
            }
        }

        public double minX
        {
            get
            {
                // Example: x values 3, -1 and 2 give minX -1 and maxX 3. The Y and Z getters
                // follow the same pattern.
                double minValue = pt0.x;
                if (pt1.x < minValue) minValue = pt1.x;
                if (pt2.x < minValue) minValue = pt2.x;

                return (minValue);
            }
        }

        public double maxX
        {
            get
            {
                double maxValue = pt0.x;
                if (pt1.x > maxValue) maxValue = pt1.x;
                if (pt2.x > maxValue) maxValue = pt2.x;

                return (maxValue);
            }
        }

        public double minY
        {
            get
            {
                double minValue = pt0.y;
                if (pt1.y < minValue) minValue = pt1.y;
                if (pt2.y < minValue) minValue = pt2.y;

                return (minValue);
            }
        }

        public double maxY
        {
            get
            {
                double maxValue = pt0.y;
                if (pt1.y > maxValue) maxValue = pt1.y;
                if (pt2.y > maxValue) maxValue = pt2.y;

                return (maxValue);
            }
        }

        public double minZ
        {
            get
            {
                double minValue = pt0.z;
                if (pt1.z < minValue) minValue = pt1.z;
                if (pt2.z < minValue) minValue = pt2.z;

                return (minValue);
            }
        }

        public double maxZ
        {
            get
            {
                double maxValue = pt0.z;
                if (pt1.z > maxValue) maxValue = pt1.z;
                if (pt2.z > maxValue) maxValue = pt2.z;

                return (maxValue);
            }
        }
    }
}
