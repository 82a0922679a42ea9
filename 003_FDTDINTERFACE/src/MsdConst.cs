namespace FDTD_INTERFACE
{
    /// <summary>
    /// One set of mass-spring-damper constants, held by MsdConstList.
    /// </summary>
    public class MsdConst
    {
        public double m1;
        public double c1;
        public double k1;
        public double m2;
        public double c2;
        public double k2;
        public double m3;
    }
}
