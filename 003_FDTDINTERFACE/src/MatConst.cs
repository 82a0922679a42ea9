/*
 * Holds one material's constants as a mutable record: a type string, a name, a scalar row, three
 * nine-value groups (e/g/p axis values, c values and x values), a loss-factor pair, three eta
 * values, a dbm pair and an integer time skip. Each of the eight constructors assigns every
 * private field. It takes some values from its parameters and gives the rest a fixed default, so a
 * caller picks the overload that covers the values it has and sets the others later through the
 * properties. The properties are plain pass-throughs with no checks, so negative numbers, zeros
 * and null strings are all stored as given.
 */
namespace FDTD_INTERFACE
{
    /// <summary>
    /// Fields a constructor does not take as parameters get these defaults: an empty type, the name
    /// "Material Name", zero for every double and 1 for the time skip. Only the longest constructor
    /// can set the time skip.
    /// </summary>
    public class MatConst
    {
        //material constant

        //data format
        public MatConst()
        {
            // The type starts as the empty string rather than null, so string operations on a new
            // instance's type do not fail.
            ptype = "";
            pmaterial = "Material Name";
            prow = 0.0;

            pex = 0.0; pey = 0.0; pez = 0.0;
            pgxy = 0.0; pgyz = 0.0; pgzx = 0.0;
            ppxy = 0.0; ppzx = 0.0; ppyz = 0.0;

            pc11 = 0.0; pc22 = 0.0; pc33 = 0.0;
            pc12 = 0.0; pc13 = 0.0; pc23 = 0.0;
            pc44 = 0.0; pc55 = 0.0; pc66 = 0.0;

            px11 = 0.0; px22 = 0.0; px33 = 0.0;
            px12 = 0.0; px13 = 0.0; px23 = 0.0;
            px44 = 0.0; px55 = 0.0; px66 = 0.0;

            plossfactor = 0.0; plossfactorFreq = 0.0;
            petax = 0.0; petay = 0.0; petaz = 0.0;
            pdbm = 0.0; pdbmFreq = 0.0;

            //time skip of sinx
            ptimeskip = 1; 
        }
        /// <summary>
        /// Uses the same defaults as the parameterless constructor except for the type, which is
        /// stored exactly as passed, including null.
        /// </summary>
        public MatConst(string ptype)
        {
            this.ptype = ptype;
            pmaterial = "Material Name";
            prow = 0.0;

            pex = 0.0; pey = 0.0; pez = 0.0;
            pgxy = 0.0; pgyz = 0.0; pgzx = 0.0;
            ppxy = 0.0; ppzx = 0.0; ppyz = 0.0;

            pc11 = 0.0; pc22 = 0.0; pc33 = 0.0;
            pc12 = 0.0; pc13 = 0.0; pc23 = 0.0;
            pc44 = 0.0; pc55 = 0.0; pc66 = 0.0;

            px11 = 0.0; px22 = 0.0; px33 = 0.0;
            px12 = 0.0; px13 = 0.0; px23 = 0.0;
            px44 = 0.0; px55 = 0.0; px66 = 0.0;

            plossfactor = 0.0; plossfactorFreq = 0.0;
            petax = 0.0; petay = 0.0; petaz = 0.0;
            pdbm = 0.0; pdbmFreq = 0.0;

            //time skip of sinx
            ptimeskip = 1; 
        }
        /// <summary>
        /// Takes row and the nine c values. The e, g, p, x, loss-factor, eta and dbm groups stay
        /// zero, and the name stays the placeholder.
        /// </summary>
        public MatConst(double prow, double pc11, double pc22, double pc33, double pc12, double pc13, double pc23, double pc44, double pc55, double pc66)
        {
            ptype = "";
            pmaterial = "Material Name";
            this.prow = prow;

            pex = 0.0; pey = 0.0; pez = 0.0;
            pgxy = 0.0; pgyz = 0.0; pgzx = 0.0;
            ppxy = 0.0; ppzx = 0.0; ppyz = 0.0;

            // The c values arrive in the order 11, 22, 33, 12, 13, 23, 44, 55, 66 rather than in
            // row-by-row order. Every constructor that takes them uses this same order, as do the
            // x values where they are taken.
            this.pc11 = pc11; this.pc22 = pc22; this.pc33 = pc33;
            this.pc12 = pc12; this.pc13 = pc13; this.pc23 = pc23;
            this.pc44 = pc44; this.pc55 = pc55; this.pc66 = pc66;

            px11 = 0.0; px22 = 0.0; px33 = 0.0;
            px12 = 0.0; px13 = 0.0; px23 = 0.0;
            px44 = 0.0; px55 = 0.0; px66 = 0.0;

            plossfactor = 0.0; plossfactorFreq = 0.0;
            petax = 0.0; petay = 0.0; petaz = 0.0;
            pdbm = 0.0; pdbmFreq = 0.0;

            //time skip of sinx
            ptimeskip = 1;
        }
        /// <summary>
        /// Adds the three eta values to the previous overload. Row is assigned after the zero
        /// blocks, but each field is written only once, so the order of these assignments does not
        /// change the result.
        /// </summary>
        public MatConst(double prow, double pc11, double pc22, double pc33, double pc12, double pc13, double pc23, double pc44, double pc55, double pc66, double petax, double petay, double petaz)
        {
            ptype = "";
            pmaterial = "Material Name";

            pex = 0.0; pey = 0.0; pez = 0.0;
            pgxy = 0.0; pgyz = 0.0; pgzx = 0.0;
            ppxy = 0.0; ppzx = 0.0; ppyz = 0.0;

            this.prow = prow;
            this.pc11 = pc11; this.pc22 = pc22; this.pc33 = pc33;
            this.pc12 = pc12; this.pc13 = pc13; this.pc23 = pc23;
            this.pc44 = pc44; this.pc55 = pc55; this.pc66 = pc66;

            px11 = 0.0; px22 = 0.0; px33 = 0.0;
            px12 = 0.0; px13 = 0.0; px23 = 0.0;
            px44 = 0.0; px55 = 0.0; px66 = 0.0;

            plossfactor = 0.0; plossfactorFreq = 0.0;
            this.petax = petax; this.petay = petay; this.petaz = petaz;
            pdbm = 0.0; pdbmFreq = 0.0;

            //time skip of sinx
            ptimeskip = 1; 
        }
        /// <summary>
        /// Adds the type, the name and the dbm pair to the eta overload. The x group and the
        /// loss-factor pair stay zero.
        /// </summary>
        public MatConst(string ptype, string pmaterial, double prow,
                        double pc11, double pc22, double pc33, double pc12, double pc13, double pc23, double pc44, double pc55, double pc66,
                        double petax, double petay, double petaz, double pdbm, double pdbmFreq)
        {
            this.ptype = ptype;
            this.pmaterial = pmaterial;
            this.prow = prow;

            pex = 0.0; pey = 0.0; pez = 0.0;
            pgxy = 0.0; pgyz = 0.0; pgzx = 0.0;
            ppxy = 0.0; ppzx = 0.0; ppyz = 0.0;

            this.pc11 = pc11; this.pc22 = pc22; this.pc33 = pc33;
            this.pc12 = pc12; this.pc13 = pc13; this.pc23 = pc23;
            this.pc44 = pc44; this.pc55 = pc55; this.pc66 = pc66;

            px11 = 0.0; px22 = 0.0; px33 = 0.0;
            px12 = 0.0; px13 = 0.0; px23 = 0.0;
            px44 = 0.0; px55 = 0.0; px66 = 0.0;

            plossfactor = 0.0; plossfactorFreq = 0.0;
            this.petax = petax; this.petay = petay; this.petaz = petaz;
            this.pdbm = pdbm; this.pdbmFreq = pdbmFreq;

            // time skip of sinx
            ptimeskip = 1; 
        }
        /// <summary>
        /// Sets every value except the e, g and p groups, which stay zero, and the time skip, which
        /// stays 1.
        /// </summary>
        public MatConst(string ptype, string pmaterial, double prow,
                        double pc11, double pc22, double pc33, double pc12, double pc13, double pc23, double pc44, double pc55, double pc66,
                        double px11, double px22, double px33, double px12, double px13, double px23, double px44, double px55, double px66,
                        double plossfactor, double plossfactorFreq, double petax, double petay, double petaz, double pdbm, double pdbmFreq)
        {
            this.ptype = ptype;
            this.pmaterial = pmaterial;
            this.prow = prow;

            pex = 0.0; pey = 0.0; pez = 0.0;
            pgxy = 0.0; pgyz = 0.0; pgzx = 0.0;
            ppxy = 0.0; ppzx = 0.0; ppyz = 0.0;

            this.pc11 = pc11; this.pc22 = pc22; this.pc33 = pc33;
            this.pc12 = pc12; this.pc13 = pc13; this.pc23 = pc23;
            this.pc44 = pc44; this.pc55 = pc55; this.pc66 = pc66;

            this.px11 = px11; this.px22 = px22; this.px33 = px33;
            this.px12 = px12; this.px13 = px13; this.px23 = px23;
            this.px44 = px44; this.px55 = px55; this.px66 = px66;

            this.plossfactor = plossfactor; this.plossfactorFreq = plossfactorFreq;
            this.petax = petax; this.petay = petay; this.petaz = petaz;
            this.pdbm = pdbm; this.pdbmFreq = pdbmFreq;

            // time skip of sinx
            ptimeskip = 1;
        }
        /// <summary>
        /// The g and p values are taken in yz, zx, xy order, unlike the xy, yz, zx order used where
        /// other constructors zero them. Callers passing arguments by position must follow this
        /// parameter list: for example, the ninth argument sets gxy and the twelfth sets pxy.
        /// </summary>
        public MatConst(string ptype, string pmaterial, double prow,
                        double pex, double pey, double pez, double pgyz, double pgzx, double pgxy, double ppyz, double ppzx, double ppxy,
                        double pc11, double pc22, double pc33, double pc12, double pc13, double pc23, double pc44, double pc55, double pc66,
                        double px11, double px22, double px33, double px12, double px13, double px23, double px44, double px55, double px66,
                        double plossfactor, double plossfactorFreq, double petax, double petay, double petaz, double pdbm, double pdbmFreq)
        {
            this.ptype = ptype;
            this.pmaterial = pmaterial;
            this.prow = prow;

            this.pex = pex; this.pey = pey; this.pez = pez;
            this.pgyz = pgyz; this.pgzx = pgzx; this.pgxy = pgxy;
            this.ppyz = ppyz; this.ppzx = ppzx; this.ppxy = ppxy;

            this.pc11 = pc11; this.pc22 = pc22; this.pc33 = pc33;
            this.pc12 = pc12; this.pc13 = pc13; this.pc23 = pc23;
            this.pc44 = pc44; this.pc55 = pc55; this.pc66 = pc66;

            this.px11 = px11; this.px22 = px22; this.px33 = px33;
            this.px12 = px12; this.px13 = px13; this.px23 = px23;
            this.px44 = px44; this.px55 = px55; this.px66 = px66;

            this.plossfactor = plossfactor; this.plossfactorFreq = plossfactorFreq;
            this.petax = petax; this.petay = petay; this.petaz = petaz;
            this.pdbm = pdbm; this.pdbmFreq = pdbmFreq;

            //time skip of sinx
            ptimeskip = 1;
        }
        /// <summary>
        /// Matches the 37-parameter overload and is the only constructor that sets the time skip
        /// from an argument. A time skip of 0 or below is stored without complaint.
        /// </summary>
        public MatConst(string ptype, string pmaterial, double prow,
                        double pex, double pey, double pez, double pgyz, double pgzx, double pgxy, double ppyz, double ppzx, double ppxy,
                        double pc11, double pc22, double pc33, double pc12, double pc13, double pc23, double pc44, double pc55, double pc66,
                        double px11, double px22, double px33, double px12, double px13, double px23, double px44, double px55, double px66,
                        double plossfactor, double plossfactorFreq, double petax, double petay, double petaz, double pdbm, double pdbmFreq, int ptimeskip)
        {
            this.ptype = ptype;
            this.pmaterial = pmaterial;
            this.prow = prow;

            this.pex = pex; this.pey = pey; this.pez = pez;
            this.pgyz = pgyz; this.pgzx = pgzx; this.pgxy = pgxy;
            this.ppyz = ppyz; this.ppzx = ppzx; this.ppxy = ppxy;

            this.pc11 = pc11; this.pc22 = pc22; this.pc33 = pc33;
            this.pc12 = pc12; this.pc13 = pc13; this.pc23 = pc23;
            this.pc44 = pc44; this.pc55 = pc55; this.pc66 = pc66;

            this.px11 = px11; this.px22 = px22; this.px33 = px33;
            this.px12 = px12; this.px13 = px13; this.px23 = px23;
            this.px44 = px44; this.px55 = px55; this.px66 = px66;

            this.plossfactor = plossfactor; this.plossfactorFreq = plossfactorFreq;
            this.petax = petax; this.petay = petay; this.petaz = petaz;
            this.pdbm = pdbm; this.pdbmFreq = pdbmFreq;
            this.ptimeskip = ptimeskip;

        }
        //material constant functions
        public string material { get { return pmaterial; } set { pmaterial = value; } }
        /// <summary>
        /// Each property reads or writes its backing field directly, with no validation. Names drop
        /// the leading p, so row maps to prow and pyz maps to ppyz, not to a field named pyz.
        /// </summary>
        public string type { get { return ptype; } set { ptype = value; } }
        public double row { get { return prow; } set { prow = value; } }
        public double ex { get { return pex; } set { pex = value; } }
        public double ey { get { return pey; } set { pey = value; } }
        public double ez { get { return pez; } set { pez = value; } }
        public double gyz { get { return pgyz; } set { pgyz = value; } }
        public double gzx { get { return pgzx; } set { pgzx = value; } }
        public double gxy { get { return pgxy; } set { pgxy = value; } }
        public double pyz { get { return ppyz; } set { ppyz = value; } }
        public double pzx { get { return ppzx; } set { ppzx = value; } }
        public double pxy { get { return ppxy; } set { ppxy = value; } }
        public double c11 { get { return pc11; } set { pc11 = value; } }
        public double c22 { get { return pc22; } set { pc22 = value; } }
        public double c33 { get { return pc33; } set { pc33 = value; } }
        public double c12 { get { return pc12; } set { pc12 = value; } }
        public double c13 { get { return pc13; } set { pc13 = value; } }
        public double c23 { get { return pc23; } set { pc23 = value; } }
        public double c44 { get { return pc44; } set { pc44 = value; } }
        public double c55 { get { return pc55; } set { pc55 = value; } }
        public double c66 { get { return pc66; } set { pc66 = value; } }
        public double x11 { get { return px11; } set { px11 = value; } }
        public double x22 { get { return px22; } set { px22 = value; } }
        public double x33 { get { return px33; } set { px33 = value; } }
        public double x12 { get { return px12; } set { px12 = value; } }
        public double x13 { get { return px13; } set { px13 = value; } }
        public double x23 { get { return px23; } set { px23 = value; } }
        public double x44 { get { return px44; } set { px44 = value; } }
        public double x55 { get { return px55; } set { px55 = value; } }
        public double x66 { get { return px66; } set { px66 = value; } }
        /// <summary>
        /// The loss factor and its frequency are independent fields, so setting one never updates
        /// the other; the same holds for dbm and dbmFreq.
        /// </summary>
        public double lossfactor { get { return plossfactor; } set { plossfactor = value; } }
        public double lossfactorFreq { get { return plossfactorFreq; } set { plossfactorFreq = value; } }
        public double etax { get { return petax; } set { petax = value; } }
        public double etay { get { return petay; } set { petay = value; } }
        public double etaz { get { return petaz; } set { petaz = value; } }
        public double dbm { get { return pdbm; } set { pdbm = value; } }
        public double dbmFreq { get { return pdbmFreq; } set { pdbmFreq = value; } }
        /// <summary>
        /// The time skip is the only integer setting, and every constructor except the longest
        /// fixes it at 1.
        /// </summary>
        public int timeskip { get { return ptimeskip; } set { ptimeskip = value; } }

        //Material Constant Variable
        private double prow;
        /// <summary>
        /// Only the 37- and 38-parameter constructors fill these nine values from arguments; every
        /// other constructor leaves them at zero.
        /// </summary>
        private double pex, pey, pez, pgyz, pgzx, pgxy, ppyz, ppzx, ppxy;
        /// <summary>
        /// Filled from arguments by every constructor except the parameterless one and the
        /// type-only one.
        /// </summary>
        private double pc11, pc22, pc33, pc12, pc13, pc23, pc44, pc55, pc66;
        /// <summary>
        /// Filled from arguments only by the constructors with 28 or more parameters.
        /// </summary>
        private double px11, px22, px33, px12, px13, px23, px44, px55, px66;
        /// <summary>
        /// Set from arguments only by the 28-, 37- and 38-parameter constructors.
        /// </summary>
        private double plossfactor, plossfactorFreq;
        /// <summary>
        /// Set from arguments by the 13-parameter constructor and by every longer one.
        /// </summary>
        private double petax, petay, petaz;
        /// <summary>
        /// Set from arguments by the constructors with 17 or more parameters.
        /// </summary>
        private double pdbm, pdbmFreq;
        /// <summary>
        /// Keeps the "Material Name" placeholder unless a constructor with 17 or more parameters or
        /// the material setter supplies a name.
        /// </summary>
        private string pmaterial;
        /// <summary>
        /// Set from an argument by the one-string constructor and by those with 17 or more
        /// parameters; otherwise it is the empty string.
        /// </summary>
        private string ptype;
        private int ptimeskip;

    }
}
