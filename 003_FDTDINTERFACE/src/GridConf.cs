/*
 * Describes one axis segment of a grid, from iniPoint to endPoint with spacing delta, and uses it
 * to count cells and map coordinates to 1-based cell indices. A segment can start with a length
 * left over from the segment before it (previousResidue), which pushes its effective start back to
 * iniPoint - previousResidue. currentResidue gives the length this segment leaves over, and it can
 * feed the next segment's previousResidue. IsLast switches Count from rounding to the nearest cell
 * to rounding up.
 */
using System;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// 算出の際に、格子点調整に必要な格子点構成に関する情報を蓄える
    /// </summary>
    internal class GridConf
    {
        public double iniPoint;
        public double endPoint;
        public double delta;
        public bool pmlGrid;
        /// <summary>
        /// Length carried in from the preceding segment; every calculation measures the span as
        /// endPoint - iniPoint + previousResidue.
        /// </summary>
        public double previousResidue;
        public bool IsLast;
        //誤差範囲
        private double err = 1.0E-10;

        /// <summary>
        /// 格子情報
        /// </summary>
        /// <param name="iniPoint">開始点</param>
        /// <param name="endPoint">終了点</param>
        /// <param name="delta">格子定数</param>
        /// <param name="pmlGrid">対抗格子</param>
        public GridConf(double iniPoint, double endPoint, double delta, bool pmlGrid)
        {
            this.iniPoint = iniPoint;
            this.endPoint = endPoint;
            this.delta = delta;
            this.pmlGrid = pmlGrid;
            // With no carried residue the span starts exactly at iniPoint, and IsLast false makes
            // Count round to the nearest whole cell.
            this.previousResidue = 0.0;
            this.IsLast = false;
        }

        /// <summary>
        /// 格子情報
        /// </summary>
        /// <param name="iniPoint">開始点</param>
        /// <param name="endPoint">終了点</param>
        /// <param name="delta">格子定数</param>
        /// <param name="pmlGrid">対抗格子</param>
        /// <param name="previousResidue">余り</param>
        public GridConf(double iniPoint, double endPoint, double delta, bool pmlGrid, double previousResidue)
        {
            this.iniPoint = iniPoint;
            this.endPoint = endPoint;
            this.delta = delta;
            this.pmlGrid = pmlGrid;
            this.previousResidue = previousResidue;
            this.IsLast = false;
        }

        /// <summary>
        /// 格子情報
        /// </summary>
        /// <param name="iniPoint">開始点</param>
        /// <param name="endPoint">終了点</param>
        /// <param name="delta">格子定数</param>
        /// <param name="pmlGrid">対抗格子</param>
        /// <param name="previousResidue">余り</param>
        /// <param name="IsLast">最終格子点格子にかかるか</param>
        public GridConf(double iniPoint, double endPoint, double delta, bool pmlGrid, double previousResidue, bool IsLast)
        {
            this.iniPoint = iniPoint;
            this.endPoint = endPoint;
            this.delta = delta;
            this.pmlGrid = pmlGrid;
            this.previousResidue = previousResidue;
            this.IsLast = IsLast;
        }

        /// <summary>
        /// Start, end and spacing are printed with three decimals and Count with none, and " PML"
        /// is appended when pmlGrid is set; for example 0, 1.0, 0.3 prints "0.000 &lt;&gt; 1.000 :
        /// 0.300 (3)".
        /// </summary>
        public string DataOut
        {
            get 
            {
                if(!this.pmlGrid)
                    return string.Format("{0:0.000} <> {1:0.000} : {2:0.000} ({3:0})", iniPoint, endPoint, delta, this.Count);
                else
                    return string.Format("{0:0.000} <> {1:0.000} : {2:0.000} ({3:0}) PML", iniPoint, endPoint, delta, this.Count);
            }
        }

        /// <summary>
        /// Same layout as DataOut with all three lengths multiplied by 1.0E3; Count is not scaled.
        /// </summary>
        public string DataOutmm
        {
            get
            {
                if (!this.pmlGrid)
                    return string.Format("{0:0.000} <> {1:0.000} : {2:0.000} ({3:0})", iniPoint*1.0E3, endPoint*1.0E3, delta*1.0E3, this.Count);
                else
                    return string.Format("{0:0.000} <> {1:0.000} : {2:0.000} ({3:0}) PML", iniPoint*1.0E3, endPoint*1.0E3, delta*1.0E3, this.Count);
            }
        }

        /// <summary>
        /// Same layout as DataOut with all three lengths multiplied by 1.0E6.
        /// </summary>
        public string DataOutmicrom
        {
            get
            {
                if (!this.pmlGrid)
                    return string.Format("{0:0.000} <> {1:0.000} : {2:0.000} ({3:0})", iniPoint * 1.0E6, endPoint * 1.0E6, delta * 1.0E6, this.Count);
                else
                    return string.Format("{0:0.000} <> {1:0.000} : {2:0.000} ({3:0}) PML", iniPoint * 1.0E6, endPoint * 1.0E6, delta * 1.0E6, this.Count);
            }
        }


        /// <summary>
        /// 与えられた点がこの格子系のどのインデックスかを計算する
        /// </summary>
        public int index(double point)
        {

            // A point is accepted from the carried-in start up to endPoint - currentResidue, the
            // last whole grid line this segment owns; outside that range the result is -1.
            if (point >= iniPoint - previousResidue && point <= endPoint - currentResidue)
            {
                // Subtracting err before truncating makes the result the ceiling of the offset in
                // cells, so a point exactly on a grid line belongs to the cell before it; with ini
                // 0, delta 0.3, point 0.5 gives 1.67 → 2, point 0.3 gives 1, point 0 gives 1.
                return (int)((point - iniPoint + previousResidue) / delta - err) + 1;
            }
            return -1;
        }

        // Indexは切り上げで算出する。設置点がに来た場合は、その一つ前の最後の格子が配置するインデックスになる
        public int indexLast(double point)
        {
            // Same index formula, but the range reaches half a cell past endPoint so a point in
            // the final partial cell still maps into this segment.
            if (point >= iniPoint - previousResidue && point <= endPoint + delta / 2.0)
            {
                return (int)((point - iniPoint + previousResidue) / delta - err) + 1;
            }
            return -1;
        }

        /// <summary>
        /// 格子点情報が他の格子に食い込んでないかを返す
        /// </summary>
        /// <param name="gconf">調べる格子情報</param>
        public bool errCheck(GridConf gconf)
        {
            // True when the two segments overlap by more than err; segments that only touch, such
            // as [0,1] and [1,2], return false.
            if ((this.endPoint - gconf.iniPoint) > err && (gconf.endPoint - this.iniPoint)> err)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 格子点数
        /// </summary>
        public int Count
        {
            get
            {
                if (IsLast)
                {
                    // The final segment counts a partial trailing cell as a whole one: span 1.0,
                    // delta 0.3 gives ceil(3.33) = 4.
                    return (int)Math.Ceiling((endPoint - iniPoint + previousResidue) / delta - err);
                }
                // Other segments round to the nearest cell count: span 1.0, delta 0.3 gives 3,
                // span 1.0, delta 0.4 gives 3.
                return (int)((endPoint - iniPoint + previousResidue) / delta + 0.5);

            }
        }
        /// <summary>
        /// Span minus the rounded cell count times delta, so it can be negative; span 1.0, delta
        /// 0.3 leaves 0.1, while delta 0.4 rounds to 3 cells and leaves -0.2.
        /// </summary>
        public double currentResidue { get { return (endPoint - iniPoint + previousResidue) - (int)((endPoint - iniPoint + previousResidue) / delta + 0.5) * delta; } }


    }
}
