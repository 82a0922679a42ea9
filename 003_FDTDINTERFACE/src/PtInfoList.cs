using System.Collections.Generic;

namespace FDTD_INTERFACE {
    /// <summary>
    /// ポイント情報を管理するクラス
    /// </summary>
    internal class PtInfoList {
        /// <summary>ポイントとインデックスを含むリスト</summary>
        private List<PtInfo> ptInfoList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PtInfoList() { 
            // ポイントリストをインスタンス化
            this.ptInfoList = new List<PtInfo>(); 
        }

        /// <summary>
        /// ポイントを追加
        /// </summary>
        /// <param name="ptInfo">ポイント情報</param>
        /// <returns>false: 追加しなかった true: 追加した</returns>
        public bool AddPtInfoList(PtInfo ptInfo) { 
            // ポイントの検索結果が真（ポイントが存在しない）場合
            if (this.FindPtInfoList(ptInfo)) { 
                // ポイントリストにポイントを追加
                this.ptInfoList.Add(ptInfo);
                // Reached only when FindPtInfoList returned true, which here means no equal entry
                // exists, so true means the point was appended.
                return true; 
            }
            return false; 
        }

        /// <summary>
        /// 絶対座標系ポイントを追加
        /// </summary>
        /// <param name="ptInfo">ポイント情報</param>
        /// <returns>false: 追加しなかった true: 追加した</returns>
        public bool AddAbsPtInfoList(PtInfo ptInfo) { 
            // ポイントリストにポイントを追加
            this.ptInfoList.Add(ptInfo); 
            // Appends without the duplicate check, so equal entries can coexist and this always
            // returns true.
            return true; 
        }

        /// <summary>
        /// ポイントを削除
        /// </summary>
        /// <param name="index">インデックス</param>
        public void DeletePtInfoList(int index) {
            // インデックスが範囲内の場合
            if (index >= 0 && index < this.ptInfoList.Count) { 
                // ポイントリストから指定されたインデックスのポイントを削除
                this.ptInfoList.RemoveAt(index); 
            }
        }

        /// <summary>
        /// ポイントが存在するか検索
        /// </summary>
        /// <param name="ptInfo">ポイント情報</param>
        /// <returns>false: ポイントが存在する true: ポイントが存在しない</returns>
        public bool FindPtInfoList(PtInfo ptInfo) {
            // リスト内のポイントを検索
            foreach (PtInfo pt in this.ptInfoList) { 
                // Uses PtInfo.Equals, so what counts as a duplicate depends on that type's
                // override.
                if (pt.Equals(ptInfo)) {
                    // The return sense is inverted: false means a match was found, and callers
                    // treat true as absent.
                    return false; 
                }
            }
            return true; 
        }

        /// <summary>
        /// ポイントを選択
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>null: 選択されなかった　ptInfo: 選択されたポイント情報</returns>
        public PtInfo SelectPtInfo(int index) {
            // インデックスが範囲内の場合
            if (index >= 0 && index < this.ptInfoList.Count) {
                // The walk by counter returns the same element as direct indexing, in linear time.
                int i = 0;
                // リストを検索
                foreach (PtInfo ptInfo in this.ptInfoList) { 
                    // 現在の要素がインデックスと一致した場合
                    if (i == index) {
                        // ポイントを返す
                        return ptInfo;
                    }
                    i++;
                }
            }
            // Also returned for a negative or too-large index, so callers must check for null.
            return null; 
        }

        /// <summary>
        /// ポイントを変更
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="ptInfo">ポイント情報</param>
        /// <returns>false: 変更しなかった　true: 変更した</returns>
        public bool SetPtInfoList(int index, PtInfo ptInfo) {
            // リストの長さor要素数が指定されたインデックスより大きい場合
            if (index >= 0 && index < this.ptInfoList.Count) {
                // 古いポイント情報と変更後のポイント情報が異なる場合（指定されたポイント情報から生成されたポイント情報と変更後のポイント情報の参照が等しくない場合）
                if (this.SelectPtInfo(index) != ptInfo) {
                    // 指定されたポイント情報を挿入
                    this.ptInfoList.Insert(index, ptInfo);
                    // 前の要素を削除
                    this.ptInfoList.RemoveAt(index + 1);
                }
                // True for any in-range index, even when the same reference was already stored and
                // nothing changed.
                return true; 
            }
            // An out-of-range index leaves the list untouched; this never appends.
            return false; 
        }

        /// <summary>
        /// リストの長さor要素数
        /// </summary>
        public int Count { get { return this.ptInfoList.Count; } }

        /// <summary>
        /// リストをクリア
        /// </summary>
        public void Clear() {
            // リスト内のポイント情報をクリア
            this.ptInfoList.Clear(); 
        }
    }
}
