using System;

namespace FDTD_INTERFACE {
    /// <summary>
    /// ポイントを扱うクラス
    /// </summary>
    public class Point3D {
        /// <summary>x座標</summary>
        private double px;
        /// <summary>y座標</summary>
        private double py;
        /// <summary>z座標</summary>
        private double pz;
        /// <summary>誤差</summary>
        private double err = 1e-10;

        /// <summary>
        /// 引数なしコンストラクタ
        /// </summary>
        public Point3D() {
            // x座標
            this.px = 0;
            // y座標
            this.py = 0;
            // z座標
            this.pz = 0;
        }

        /// <summary>
        /// 引数ありコンストラクタ
        /// </summary>
        /// <param name="px">x座標</param>
        /// <param name="py">y座標</param>
        /// <param name="pz">z座標</param>
        public Point3D(float px, float py, float pz) {
            // x座標
            this.px = px;
            // y座標
            this.py = py;
            // z座標
            this.pz = pz;
        }

        /// <summary>
        /// 引数ありコンストラクタ
        /// </summary>
        /// <param name="px">x座標</param>
        /// <param name="py">y座標</param>
        /// <param name="pz">z座標</param>
        public Point3D(double px, double py, double pz) {
            // x座標
            this.px = px;
            // y座標
            this.py = py;
            // z座標
            this.pz = pz;
        }

        /// <summary>
        /// -演算子をオーバーロード
        /// </summary>
        /// <param name="pt1">ポイント1</param>
        /// <param name="pt2">ポイント2</param>
        /// <returns>Vector3D 新規のベクトル3D</returns>
        public static Vector3D operator -(Point3D pt1, Point3D pt2) {
            // 三次元ベクトルを生成
            Vector3D vec3D = new Vector3D((pt1.px-pt2.px), (pt1.py-pt2.py), (pt1.pz-pt2.pz));
            // The difference of two points is a displacement, so it yields a Vector3D, not a
            // Point3D.
            return vec3D;
        }

        /// <summary>
        /// 負演算子
        /// </summary>
        /// <param name="pt1">ポイント1</param>
        /// <returns>Vector3D 新規のベクトル3D</returns>
        public static Vector3D operator -(Point3D pt1) {
            // 三次元ベクトルを生成
            Vector3D vec3D = new Vector3D((-pt1.px), (-pt1.py), (-pt1.pz));
            // Negating a point gives its position vector reversed, as a Vector3D.
            return vec3D;
        }

        /// <summary>
        /// +演算子をオーバーロード
        /// </summary>
        /// <param name="pt1">ポイント1</param>
        /// <param name="vec">ベクトル3D</param>
        /// <returns>新規のポイント3D</returns>
        public static Point3D operator +(Point3D pt1, Vector3D vec) {
            // 三次元ポイントを生成
            Point3D pt3D = new Point3D((pt1.x + vec.x), (pt1.y + vec.y), (pt1.z + vec.z));
            // Point plus vector gives a new point; pt1 itself is not modified.
            return pt3D;
        }


        /// <summary>
        /// 等しいポイントを見つける
        /// </summary>
        /// <param name="pt1">ポイント1</param>
        /// <returns>もし等しいならばtrue</returns>
        public bool FindSamePoint(Point3D pt1) {
            // 誤差範囲内で等しいならば
            if (Math.Abs(this.px - pt1.px) < err && Math.Abs(this.py - pt1.py) < err && Math.Abs(this.pz - pt1.pz) < err) {
                // Each axis must differ by less than err, 1e-10, so (0,0,0) and (5e-11,0,0) match
                // but (0,0,0) and (1e-10,0,0) do not.
                return true;
            }
            // The tolerance is absolute, not relative, so large coordinates need near-exact
            // equality.
            return false;
        }

        /// <summary>
        /// x座標プロパティ
        /// </summary>
        internal double x
        {
            get { return this.px; }
            set { this.px = value; }
        }

        /// <summary>
        /// y座標プロパティ
        /// </summary>
        internal double y
        {
            get { return this.py; }
            set { this.py = value; }
        }

        /// <summary>
        /// z座標プロパティ
        /// </summary>
        internal double z
        {
            get { return this.pz; }
            set { this.pz = value; }
        }

        /// <summary>
        /// データを出力
        /// </summary>
        /// <returns>ポイント3Dのデータ</returns>
        public string DataOut {
            get {
                // Scientific format; 1.5 prints as 1.500000E+000 with the current culture's
                // separator.
                return string.Format("x={0:E}, y={1:E}, z={2:E}", px, py, pz);
            } 
        }
    }
}
