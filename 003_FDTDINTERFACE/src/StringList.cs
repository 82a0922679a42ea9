/*
 * Keeps an ordered list of rule names as strings, addressed by position. Names can be added with a
 * duplicate check or without one, renamed, removed by index, looked up by index, and searched by
 * name. Index-based calls ignore out-of-range input and return false, null or nothing.
 */
using System;
using System.Collections.Generic;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// ３次元格子系でのコード情報に必要なストリングリストを扱うクラスで、
    /// コード配置の情報はここで与えられる。
    /// このクラスで生成したオブジェクトはシステムがもつコード配置を保管し、利用する
    /// </summary>
    public class StringList
    {
        /// <summary>
        /// 格子点情報に関するストリングリスト
        /// コード配置ルールの配列
        /// </summary>
        private List<string> stringList;

        /// <summary>
        /// コードの配置ルールをストリングリストとして得る
        /// </summary>
        public StringList()
        {
            stringList = new List<string>();
        }

        /// <summary>
        /// 配置ルールを追加する
        /// </summary>
        /// <param name="name">配置ルール情報のストリング</param>
        /// <returns>正しく情報を設定できたかを示す(同じネーチャの配置の場合はエラーとなる）</returns>
        public bool AddStringList(string name)
        {

            // FindStringList returns true when the name is absent, so the name is appended only if
            // no entry equals it exactly.
            if (FindStringList(name)) 
            {//同じ名称が登録して無いことを確認して登録する
                stringList.Add(name);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 配置ルールの名称に関係なく配置をリストに追加する
        /// </summary>
        /// <param name="name">追加する配置名</param>
        /// <returns>追加できたか</returns>
        public bool AddAbsStringList(string name)
        {
            // No duplicate check, so the same name can appear more than once.
            stringList.Add(name);
            return true;
        }

        /// <summary>
        /// 配置名を変更する
        /// </summary>
        /// <param name="index">変更するインデックス</param>
        /// <param name="name">変更名</param>
        public bool ChangeString(int index, string name)
        {
            // Renaming does not check the new name against the other entries.
            if (index >= 0 && index < stringList.Count)
            {
                stringList[index] = name;
                return true;
            }
            return false;
        }

        /// <summary>
        /// ストリングリストから配置名を削除する（将来的には使用しない）
        /// </summary>
        /// <param name="index">削除するインデックス</param>
        public void DeleteStringList(int index)
        {
            // An out-of-range index leaves the list unchanged without reporting it.
            if (index >= 0 && index < stringList.Count)
            {
                stringList.RemoveAt(index);
            }
        }

        /// <summary>
        /// 配置名の重複確認用
        /// </summary>
        /// <param name="name">検索する配置名</param>
        /// <returns>配置名の重複を確認できたか</returns>
        public bool FindStringList(string name)
        {
            foreach (string s in stringList)
            {
                // The comparison is exact and case-sensitive, and no trimming is done here.
                if (s.Equals(name))
                {
                    // False means a duplicate was found, and true means the name is not yet
                    // stored.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 配置名からインデックスを得る
        /// </summary>
        /// <param name="name">配置名</param>
        /// <returns>インデックス（基本的には使わない）</returns>
        public int FindIndexStringList(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                // Both sides are trimmed, so "a " matches a stored "a" here even though the
                // duplicate check in AddStringList treats them as different; the first matching
                // index is returned.
                if (name.Trim() == SelectString(i).Trim())
                { return i; }
            }
            return -1;
        }

        /// <summary>
        /// リストからインデックスに対応する配置名を得る
        /// </summary>
        /// <param name="index">検索するインデックス</param>
        /// <returns>配置名称</returns>
        public string SelectString(int index)
        {
            // An out-of-range index returns null; otherwise the list is walked until the counter
            // reaches the index.
            if (index >= 0 && index < stringList.Count)
            {
                int i = 0;
                foreach (string s in stringList)
                {
                    if (i == index)
                    {
                        return s;
                    }
                    i++;
                }
            }
            return null;
        }

        /// <summary>
        /// 格納配置数
        /// </summary>
        public int Count
        {
            get { return stringList.Count; }
        }

        /// <summary>
        /// リストをクリア
        /// </summary>
        public void Clear()
        {
            stringList.Clear();
        }

    }

}
