namespace FDTD_INTERFACE {
    /// <summary>
    /// ポイントとインデックスの組（PtInfoListの要素）
    /// </summary>
    internal class PtInfo {
        /// <summary>ポイント</summary>
        public Point3D pt;
        /// <summary>インデックス</summary>
        public int index;
    }
}
