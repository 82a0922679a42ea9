using System.Collections.Generic;

namespace FDTD_INTERFACE {
    /// <summary>
    /// 物質情報を管理するクラス
    /// </summary> 
    public class MatConstList {
        /// <summary>物質リスト</summary>
        private List<MatConst> matconstList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MatConstList() { 
            // 物質リストインスタンス化
            this.matconstList = new List<MatConst>(); 
        }

        /// <summary>
        /// 物質を追加
        /// </summary>
        /// <param name="mat">物質情報</param>
        /// <returns>false: 追加しなかった　true: 追加した</returns>
        public bool AddMatConstList(MatConst mat) {
            // 物質の検索結果が真（物質が存在しない）場合
            if (FindMatConstList(mat)) { 
                // 物質リストに物質を追加
                this.matconstList.Add(mat); 
                // Reached only when FindMatConstList returned true, meaning no equal material is
                // present.
                return true; 
            }
            return false; 
        }

        /// <summary>
        /// 絶対座標系物質を追加
        /// </summary>
        /// <param name="mat">物質情報</param>
        /// <returns>false: 追加しなかった　true: 追加した</returns>
        public bool AddAbsMatConstList(MatConst mat) { 
            // 物質リストに追加
            this.matconstList.Add(mat); 
            // Skips the duplicate check, so equal materials may be stored more than once; always
            // returns true.
            return true; 
        }

        /// <summary>
        /// 物質を削除
        /// </summary>
        /// <param name="index">インデックス</param>
        public void DeleteMatConstList(int index) {
            // インデックスが範囲内の場合
            if (index >= 0 && index < this.matconstList.Count) {
                // リストから指定されたインデックスの物質を削除
                this.matconstList.RemoveAt(index); 
            }
        }

        /// <summary>
        /// 物質が存在するか検索
        /// </summary>
        /// <param name="mat">物質</param>
        /// <returns>false: 物質が存在する　true: 物質が存在しない</returns>
        public bool FindMatConstList(MatConst mat) {
            // リスト内の物質を検索
            foreach (MatConst matConst in this.matconstList) { 
                // 物質が指定された物質と一致する場合
                if (matConst.Equals(mat)) {
                    // False signals a match; the inverted sense is relied on by AddMatConstList.
                    return false; 
                }
            }
            return true; 
        }

        /// <summary>
        /// 物質を選択
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>null: 選択されていない　matConst: 選択された物質</returns>
        public MatConst SelectMatConst(int index) {
            // インデックスが範囲内の場合
            if (index >= 0 && index < this.matconstList.Count) {
                // Counter tracks the position of the current element during the walk.
                int i = 0;
                // 物質リストを列挙
                foreach (MatConst matConst in this.matconstList) { 
                    // 要素がインデックスと一致した場合
                    if (i == index) {
                        // Equivalent to indexing the list at index, found by counting during
                        // enumeration.
                        return matConst; 
                    }
                    i++;
                }
            }
            // Null also covers a negative or too-large index.
            return null; 
        }

        /// <summary>
        /// 物質を置き換え
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="mat">物質</param>
        /// <returns>false: 物質が変更されなかった true: 物質が変更された</returns>
        public bool SetMatConstList(int index, MatConst mat) {
            // リストの長さor要素数が指定されたインデックスより大きい場合
            if (index >= 0 && index < this.matconstList.Count) {
                // 古い物質情報と変更後の物質情報が異なる場合（指定された物質から生成された物質と変更後の物質の参照が等しくない場合）
                if (this.SelectMatConst(index) != mat) {
                    // 指定された物質を挿入
                    this.matconstList.Insert(index, mat);
                    // 前の要素を削除
                    this.matconstList.RemoveAt(index + 1);
                }
                // True for every in-range index, including when the stored reference was already
                // mat.
                return true; 
            }
            // Out-of-range indexes are ignored rather than appending.
            return false; 
        }

        /// <summary>
        /// リストの長さor要素数プロパティ
        /// </summary>
        public int Count { get { return this.matconstList.Count; } }

        /// <summary>
        /// リストをクリア
        /// </summary>
        public void Clear() {
            // 物質リスト内の物質情報をクリア
            this.matconstList.Clear(); 
        }
    }
}
