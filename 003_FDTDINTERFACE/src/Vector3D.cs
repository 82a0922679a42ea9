using System;

namespace FDTD_INTERFACE {
    /// <summary>
    /// ベクトルを扱うクラス
    /// </summary>
    public class Vector3D {
        /// <summary>x成分</summary>
        private double vx;
        /// <summary>y成分</summary>
        private double vy;
        /// <summary>z成分</summary>
        private double vz;
        /// <summary>軸に平行とみなす成分の比（90度からわずかにずれた角度の誤差）</summary>
        private const double everr = 1e-5;

        /// <summary>
        /// 引数なしコンストラクタ（ゼロベクトル）
        /// </summary>
        public Vector3D() {
            this.vx = 0;
            this.vy = 0;
            this.vz = 0;
        }

        /// <summary>
        /// 引数ありコンストラクタ
        /// </summary>
        /// <param name="vx">x成分</param>
        /// <param name="vy">y成分</param>
        /// <param name="vz">z成分</param>
        public Vector3D(double vx, double vy, double vz) {
            this.vx = vx;
            this.vy = vy;
            this.vz = vz;
        }

        /// <summary>
        /// 2点間のベクトル（from から to へ）
        /// </summary>
        /// <param name="from">始点</param>
        /// <param name="to">終点</param>
        public Vector3D(Point3D from, Point3D to) {
            this.vx = to.x - from.x;
            this.vy = to.y - from.y;
            this.vz = to.z - from.z;
        }

        /// <summary>x成分プロパティ</summary>
        public double x {
            get { return this.vx; }
        }

        /// <summary>y成分プロパティ</summary>
        public double y {
            get { return this.vy; }
        }

        /// <summary>z成分プロパティ</summary>
        public double z {
            get { return this.vz; }
        }

        /// <summary>
        /// 長さ
        /// </summary>
        public double Length {
            get { return Math.Sqrt(vx * vx + vy * vy + vz * vz); }
        }

        /// <summary>
        /// 単位ベクトル
        /// </summary>
        public Vector3D Unit {
            get {
                double len = this.Length;
                // The zero vector has no direction and stays zero, so no NaN reaches the callers.
                if (len == 0) return new Vector3D();
                return new Vector3D(vx / len, vy / len, vz / len);
            }
        }

        /// <summary>
        /// PML用の単位ベクトル
        /// </summary>
        public Vector3D UnitPML {
            get {
                Vector3D u = this.Unit;
                // A component below everr of the length is taken as rounding and set to 0 before
                // normalising again, so a face on an axis gives exactly +-1 with that axis and the
                // PML corners moved along it stay in the other two coordinates.
                if (Math.Abs(u.vx) < everr) u.vx = 0;
                if (Math.Abs(u.vy) < everr) u.vy = 0;
                if (Math.Abs(u.vz) < everr) u.vz = 0;
                return u.Unit;
            }
        }

        /// <summary>
        /// 内積
        /// </summary>
        public static double operator *(Vector3D v1, Vector3D v2) {
            return v1.vx * v2.vx + v1.vy * v2.vy + v1.vz * v2.vz;
        }

        /// <summary>
        /// 外積（正規化しない）
        /// </summary>
        public static Vector3D operator ^(Vector3D v1, Vector3D v2) {
            return new Vector3D(v1.vy * v2.vz - v1.vz * v2.vy, v1.vz * v2.vx - v1.vx * v2.vz, v1.vx * v2.vy - v1.vy * v2.vx);
        }

        /// <summary>
        /// スカラー倍
        /// </summary>
        public static Vector3D operator *(double a, Vector3D v) {
            return new Vector3D(a * v.vx, a * v.vy, a * v.vz);
        }

        /// <summary>
        /// +演算子をオーバーロード
        /// </summary>
        public static Vector3D operator +(Vector3D v1, Vector3D v2) {
            return new Vector3D(v1.vx + v2.vx, v1.vy + v2.vy, v1.vz + v2.vz);
        }

        /// <summary>
        /// -演算子をオーバーロード
        /// </summary>
        public static Vector3D operator -(Vector3D v1, Vector3D v2) {
            return new Vector3D(v1.vx - v2.vx, v1.vy - v2.vy, v1.vz - v2.vz);
        }
    }
}
