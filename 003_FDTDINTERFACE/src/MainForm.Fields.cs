/*
 * Declares MainForm fields used across its other partial files, most of them plain scalars that
 * hold false, 0 or null until they are assigned.
 */
namespace FDTD_INTERFACE
{
	// Data the pieces use and declare nowhere; the starting values are those statusInitialize gives.
	public partial class MainForm
	{
		private bool IsAborting, IsCalculating, alertflag, changedttmax, correctsourceflag, dxdydzreset, errmckFlag, freeboundflag, sourceParamChanging;
		private double at, mul, t0, cpxMax, cpyMax, cpzMax, ftinMax, ftinMin, tMax, tMin, offsetx, offsety, offsetz, tmpDTc, tmpDTk, tmpDTm;
		private double tmp, tmp1, tmp2, tmp3, tmp4, tmp5, tmp6, tmp7, tmp8, tmp9, tmp10, tmp11;
		private int ftdr, ftinMaxt, ftinMint, ix, jx, kx, ntCount, sourceSel, tMaxt, tMint, tmpi, tmpsignalType, tmptdr;
		private int surfMultiSInt, surfMultiSurfInt, surfMultiPointX, surfMultiPointY, surfMultiPointZ;
		private double surfMultiStartX, surfMultiStartY, surfMultiStartZ, surfMultiIntervalX, surfMultiIntervalY, surfMultiIntervalZ;
		private int circMultiSInt, circMultiSurfInt, circMultiPointA, fibonacciMultiSInt, fibonacciMultiPointA;
		private double circMultiCenterX, circMultiCenterY, circMultiCenterZ, circMultiRadius;
		private double fibonacciMultiCenterX, fibonacciMultiCenterY, fibonacciMultiCenterZ, fibonacciMultiRadius;
		/// <summary>
		/// These are length-zero arrays rather than null, so reading Length or looping over them
		/// works, running zero times, before they are first filled.
		/// </summary>
		private double[] ftin = new double[0], readT = new double[0], readTin = new double[0], tmptin = new double[0];
		private double[] lfx = new double[0], lfy = new double[0], lfz = new double[0];
		private System.Drawing.Point[] psx = new System.Drawing.Point[0], psy = new System.Drawing.Point[0], psz = new System.Drawing.Point[0];
		/// <summary>
		/// Unlike the arrays above, this is left null; it must be allocated before any element is
		/// read or written.
		/// </summary>
		private byte[,] tmpParent;
	}
}
