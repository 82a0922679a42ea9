using System;
using System.Collections.Generic;

namespace FDTD_INTERFACE
{
	/// <summary>
	/// 構造格子の生成情報クラスのリストを持ち
	/// リストへの追加削除取得等を行うクラスです。
	/// </summary>
	class GridConfList
	{
		public List<GridConf> gridConfList;

		/// <summary>
		/// コンストラクタ
		/// 構造格子の生成情報クラスのリストを作成
		/// </summary>
		public GridConfList()
		{
			gridConfList = new List<GridConf>();
		}

		/// <summary>
		/// リスト内のGridConfを始点の数値が小さい順番に並び変えます
		/// </summary>
		public void sortList()
		{
			// This is a bubble sort on iniPoint. Elements with equal start points keep their
			// order, since equal values are never swapped.
			int i, j;
			GridConf gTmp;
			for (i = 0; i < gridConfList.Count; i++)
			{
				for (j = gridConfList.Count - 1; j > i; j--)
				{
					if (gridConfList[j].iniPoint < gridConfList[j - 1].iniPoint)
					{
						gTmp = gridConfList[j];
						gridConfList[j] = gridConfList[j - 1];
						gridConfList[j - 1] = gTmp;
					}
				}
			}
		}

		/// <summary>
		/// インデックスを検索
		/// </summary>
		/// <param name="point">
		/// 座標値</param>
		/// <returns>
		/// 座標値に該当するインデックスの値</returns>
		public int searchIndex(double point)
		{
			// The list is sorted first so that the counts of earlier segments add up to a global
			// index.
			int count;
			sortList();
			// count starts at -1 so that adding a local index plus 1 gives a zero-based result. If
			// the point falls in no segment, the result ends as the total cell count minus 1.
			count = -1;
			for (int i = 0; i < gridConfList.Count; i++)
			{
				// Only the last segment uses indexLast, so a point at that segment's end boundary
				// is still found.
				if (i == gridConfList.Count - 1)
				{
					if (gridConfList[i].indexLast(point) == -1)
					{
						count += gridConfList[i].Count;
						continue;
					}
					else
					{
						count += gridConfList[i].indexLast(point);
						count += 1;
						break;
					}
				}
				else
				{
					if (gridConfList[i].index(point) == -1)
					{
						count += gridConfList[i].Count;
					}
					else
					{
						count += gridConfList[i].index(point);
						count += 1;
						break;
					}
				}
			}

			return count;
		}

		/// <summary>
		/// ポイントを検索
		/// </summary>
		/// <param name="i">
		/// 構造格子のインデックス</param>
		/// <returns>
		/// 構造格子のインデックスに対応した座標値</returns>
		public double searchPoint(int i)
		{
			int count;
			double point;
			sortList();
			count = 0;
			point = 0;
			for (int j = 0; j < gridConfList.Count; j++)
			{
				count += gridConfList[j].Count;
				// This finds the segment whose cumulative count first exceeds i. For an i beyond
				// the total, point stays 0.
				if (count - 1 >= i)
				{
					count -= gridConfList[j].Count;
					// This returns the cell centre. For example, with iniPoint 0, residue 0, delta
					// 2 and a local index of 3, the result is 0 + 6 + 1 = 7.
					point = gridConfList[j].iniPoint - gridConfList[j].previousResidue +
													gridConfList[j].delta * (i - count) + gridConfList[j].delta / 2;
					break;
				}
			}

			return point;
		}

		/// <summary>
		/// 構造格子のサイズを検索
		/// </summary>
		/// <param name="point">
		/// 座標値</param>
		/// <returns>
		/// 座標値に対応する構造格子のサイズを返す。
		/// なかったら0.0を返す。</returns>
		public double searchDelta(double point)
		{
			sortList();
			double delta;
			delta = 0.0;
			for (int i = 0; i < gridConfList.Count; i++)
			{
				// No break is used, so if segments overlap, the last matching segment in sorted
				// order wins.
				if (gridConfList[i].index(point) != -1)
				{
					delta = gridConfList[i].delta;
				}
			}

			return delta;

		}

		/// <summary>
		/// 構造格子のサイズを検索(最後のポイントの物を優先して返す)
		/// </summary>
		/// <param name="point">
		/// 座標値</param>
		/// <returns>
		/// 座標値に対応する構造格子のサイズを返す。
		/// なかったら0.0を返す。</returns>
		public double searchDeltaLast(double point)
		{
			sortList();
			double delta;
			delta = 0.0;
			for (int i = 0; i < gridConfList.Count; i++)
			{
				if (gridConfList[i].indexLast(point) != -1)
				{
					delta = gridConfList[i].delta;
				}
			}

			return delta;

		}

		/// <summary>
		/// 構造格子の生成情報クラスをリストに追加
		/// </summary>
		/// <param name="gconf">
		/// 構造格子の生成情報クラス</param>
		/// <returns>
		/// 構造格子の生成情報クラスが追加できれば
		/// true
		/// 追加できなければ
		/// false を返す。</returns>
		public bool AddGridConfList(GridConf gconf)
		{
			// A segment is added only when errCheck reports no conflict with every existing
			// segment.
			if (OverGridConfList(gconf))
			{
				gridConfList.Add(gconf);
				return true;
			}
			return false;
		}

		/// <summary>
		/// 吸収層構造格子の生成情報クラスをリストに追加
		/// </summary>
		/// <param name="gconf">
		/// 構造格子の生成情報クラス</param>
		/// <returns>
		/// 構造格子の生成情報クラスが追加できれば
		/// true
		/// 追加できなければ
		/// false を返す。</returns>
		public bool AddAbsGridConfList(GridConf gconf)
		{
			// Absorbing-layer segments skip the overlap check and are always added.
			gridConfList.Add(gconf);
			return true;
		}

		/// <summary>
		/// 構造格子の生成情報クラスを
		/// リストから削除
		/// </summary>
		/// <param name="index">
		/// リストのインデックス
		/// </param>
		public void DeleteGridConfList(int index)
		{
			if (index >= 0 && index < gridConfList.Count)
			{
				gridConfList.RemoveAt(index);
			}
		}

		/// <summary>
		/// 指定された構造格子の生成情報クラスがリスト内のクラスと
		/// 重ならないかを判定する
		/// </summary>
		/// <param name="gconf">
		/// 構造格子の生成情報クラス</param>
		/// <returns>
		/// 生成情報クラスがリスト内のクラスと重ならなければ
		/// true
		/// 生成情報クラスがリスト内のクラスと重なれば
		/// false
		/// </returns>
		public bool OverGridConfList(GridConf gconf)
		{
			foreach (GridConf gc in gridConfList) {
				if (gconf.errCheck(gc)) return false;
			}
			return true;
		}

		/// <summary>
		/// リストの指定されたインデックスにある構造格子の生成情報クラスを
		/// 返す。
		/// </summary>
		/// <param name="index">
		/// リストのインデックス</param>
		/// <returns>
		/// 指定された構造格子の生成情報クラス
		/// 指定されたインデックスにクラスがなければ null</returns>
		public GridConf SelectGridConf(int index)
		{
			// Returns null for an index out of range instead of throwing.
			if (index >= 0 && index < gridConfList.Count)
			{
				int i = 0;
				foreach (GridConf gc in gridConfList) {
					if (i == index) return gc;
					i++;
				}
			}
			return null;
		}

		/// <summary>
		/// リスト全体の個数
		/// </summary>
		public int AllNum
		{
			// This is the total cell count across all segments, which differs from Count, the
			// number of segments.
			get
			{
				int gAll;
				gAll = 0;
				foreach (GridConf gc in gridConfList)
				{
					gAll += gc.Count;
				}
				return gAll;
			}
		}

		/// <summary>
		/// リストの個数
		/// </summary>
		public int Count
		{
			get { return gridConfList.Count; }
		}

		/// <summary>
		///リストをクリア
		/// </summary>
		public void Clear()
		{
			gridConfList.Clear();
		}

		/// <summary>
		/// リストの構造格子の大きさの最小値
		/// </summary>
		public double deltaMin
		{
			get
			{
				// An empty list returns 0.0 here and in deltaMax, gMin and gMax, which cannot be
				// told apart from a real value of 0.
				if (gridConfList.Count > 0)
				{
					double dtmp;
					dtmp = gridConfList[0].delta;
					foreach (GridConf gc in gridConfList) {
						if (gc.delta < dtmp) {
							dtmp = gc.delta;
						}
					}

					return dtmp;
				}
				return 0.0;

			}

		}

		/// <summary>
		/// リストの構造格子の大きさの最大値
		/// </summary>
		public double deltaMax
		{
			get
			{
				if (gridConfList.Count > 0)
				{
					double dtmp;
					dtmp = gridConfList[0].delta;
					foreach (GridConf gc in gridConfList) {
						if (gc.delta > dtmp) { dtmp = gc.delta;}
					}
					return dtmp;
				}
				return 0.0;

			}
		}

		/// <summary>
		/// リストの座標の始点の最小値
		/// </summary>
		public double gMin
		{
			get
			{
				if (gridConfList.Count > 0)
				{
					double gtmp;
					gtmp = gridConfList[0].iniPoint;
					foreach (GridConf gc in gridConfList) {
						if (gc.iniPoint < gtmp) { gtmp = gc.iniPoint; }
					}
					return gtmp;
				}
				return 0.0;

			}
		}

		/// <summary>
		/// リストの座標の終点の最大値
		/// </summary>
		public double gMax
		{
			get
			{
				if (gridConfList.Count > 0)
				{
					double gtmp;
					gtmp = gridConfList[0].endPoint;
					foreach (GridConf gc in gridConfList) {
						if (gc.endPoint > gtmp) { gtmp = gc.endPoint;	    }
					}

					return gtmp;
				}
				return 0.0;

			}
		}
	}
}
