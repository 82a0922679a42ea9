/*
 * Decides which medium a point in field space belongs to by summing, per medium, the solid angles
 * that its surfaces subtend at the point, then reports the medium's name, its type text, a
 * one-based medium index, a PML index and per-axis PML depths. Media whose type starts with "%"
 * are skipped. If no medium claims the point, the PML boxes are tested the same way, falling back
 * to vacuum when none match. When several candidates match, tie-break rules pick one. A final
 * check on the chosen medium's row can reset the result to index 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// メインフォーム（GUI作成編）
    /// </summary>
    public partial class MainForm : Form
    {
        #region メインフォームのメンバ変数，メソッド

        /// <summary>
        /// フィールド空間の１点（任意のベクトル）が入る媒質の判定
        /// </summary>
        /// <param name="pt">判定点</param>
        /// <param name="matData">materialタボの文字列情報</param>
        /// <param name="matType">.fdtdファイル内のTYPE情報</param>
        /// <param name="mi">判定点が属している媒質のmatConstListのインデックス番号+1，該当なしのときは0</param>
        /// <param name="pi">判定点が属しているPML保存情報pmlBoxListのインデックス番号+2，PMLに属していないときは1</param>
        /// <param name="pl">PMLの各軸の深さ</param>
        private void judgeInOutMat(Point3D pt, out string matData, out string matType, out int mi, out int pi, out int[] pl)
        {
            //PMLの深さ
            //各器軸ともに初期値は１
            pl = new int[3];
            // Depth 1 is what every non-PML result reports, and it is also the floor that the PML
            // depth formulas clamp to.
            pl[0] = 1;
            pl[1] = 1;
            pl[2] = 1;

            //判定点の入る媒質のリスト
            List<int> inOutList = new List<int>();
            //媒質の線，面を含んでいるかのリスト(0 = 含んでいる，1 = 含んでいない)
            List<int> inOutKind = new List<int>();

            //媒質の全SURFがPML境界かどうかの配列
            bool[] surfFinish = new bool[matConstList.Count];

            // inOutList collects medium indices in ascending order without repeats, and inOutKind
            // holds the matching kind at the same position, which later lets IndexOf(i) find a
            // medium's kind. surfFinish stays false (the bool array default) for skipped "%"
            // media.
            for (int i = 0; i < matConstList.Count; i++)
            {
                //気体判定でない媒質について調べる
                if (!matConstList.SelectMatConst(i).type.StartsWith("%"))
                {
                    // These three are reset for each medium, so sums and counts never carry over
                    // between media.
                    double rad = 0;         //媒質の立体角の総和用
                    int numSurf = 0;        //媒質のＳＵＲＦ数
                    int numPML = 0;         //媒質の境界条件ＰＭＬ数
                    //境界条件配列要素の初期化
                    surfFinish[i] = false;
                    //判定点についてSOLIDANGLU処理で立体角の総和を求める
                    for (int j = 0; j < surfList.Count; j++)
                    {
                        // Surfaces are tied to a medium only by string equality of matName and
                        // type. A medium with no matching surface ends with rad 0, so it is never
                        // a candidate, and numSurf == numPML == 0 marks it surfFinish.
                        if (surfList.SelectRecSurf(j).matName == matConstList.SelectMatConst(i).type)
                        {
                            // For a closed surface the solid angles sum to 4π at an interior
                            // point, 2π on a face, π on an edge and π/2 at a corner, and Acos(-1)
                            // is π. Each band below allows ±jderr. For example, with jderr 0.01 a
                            // sum of 6.28 lands in the 2π band and gives kind 1. Sums between
                            // bands, such as about 3π or 0, add nothing. The 4π test here has no
                            // upper bound.
                            rad += surfList.SelectRecSurf(j).solidAngle(pt);

                            //媒質SURF数のカウント
                            numSurf++;
                            //境界条件ＰＭＬならば，媒質ＰＭＬ数もカウントする
                            if (surfList.SelectRecSurf(j).boundCon == 2 ||
                                surfList.SelectRecSurf(j).boundCon == 3 ||
                                surfList.SelectRecSurf(j).boundCon == 4 ||
                                surfList.SelectRecSurf(j).boundCon == 5 ||
                                surfList.SelectRecSurf(j).boundCon == 7 ||
                                surfList.SelectRecSurf(j).boundCon == 8)
                                numPML++;
                        }
                    }
                    //SURF数と媒質ＰＭＬ数が同一ならば媒質配列要素の判定をtrueに
                    if (numSurf == numPML)
                        surfFinish[i] = true;

                    //判定結果立体角が 4πならば判定点を媒質内部とする
                    if (rad > 4 * System.Math.Acos(-1) - jderr)
                    {
                        //この媒質の立体角に含んでいるのでinOutListに追加
                        inOutList.Add(i);
                        //立体角の総和が4πのときはinOutKind=0
                        inOutKind.Add(0);
                    }
                    //判定結果立体角が 2πならば判定点を媒質の面に点とする
                    else if (rad > 2 * System.Math.Acos(-1) - jderr && rad < 2 * System.Math.Acos(-1) + jderr)
                    {
                        //この媒質の立体角に含んでいるのでinOutListに追加
                        inOutList.Add(i);
                        //立体角の総和が2πのときはinOutKind=1
                        inOutKind.Add(1);
                    }
                    //判定結果立体角が πならば判定点を媒質の辺上の点とする
                    else if (rad > System.Math.Acos(-1) - jderr && rad < System.Math.Acos(-1) + jderr)
                    {
                        //この媒質の立体角に含んでいるのでinOutListに追加
                        inOutList.Add(i);
                        //立体角の総和がπのときはinOutKind=1
                        inOutKind.Add(1);
                    }
                    //判定結果立体角が π/2 ならば判定点を媒質の格子上の点とする
                    else if (rad > 0.5 * System.Math.Acos(-1) - jderr && rad < 0.5 * System.Math.Acos(-1) + jderr)
                    {
                        //この媒質の立体角に含んでいるのでinOutListに追加
                        inOutList.Add(i);
                        //立体角の総和がπ/2のときはinOutKind=1
                        inOutKind.Add(1);
                    }
                }
            }

            //判定点の入る媒質を決める
            //リストの要素数により決定
            switch (inOutList.Count)
            {
                // No ordinary medium claimed the point, so each PML box is tested by the same
                // solid-angle bands.
                case 0: //おいてあるリストから判定点が入る媒質なし
                    //PML判定をおこなう
                    List<int> inOutPList = new List<int>();
                    // Parallel to inOutPList in the same way that inOutKind parallels inOutList.
                    // It is filled but not read afterwards.
                    List<int> inOutPKind = new List<int>();
                    //判定処理
                    for (int i = 0; i < pmlBoxList.Count; i++)
                    {
                        // Reset for each box.
                        double rad = 0;
                        // A box's surfaces are the contiguous surfList range from startSurfIndex
                        // to endSurfIndex inclusive. They are not matched by name. Unlike the
                        // medium test, the 4π band below is bounded on both sides.
                        for (int j = pmlBoxList.SelectPMLBox(i).startSurfIndex; j <= pmlBoxList.SelectPMLBox(i).endSurfIndex; j++)
                            rad += (surfList.SelectRecSurf(j).solidAngle(pt));

                        //判定結果立体角が 4πならば判定点を媒質内部とする
                        if (rad > 4 * System.Math.Acos(-1) - jderr && rad < 4 * System.Math.Acos(-1) + jderr)
                        {
                            //この媒質の立体角に含んでいるのでinOutPListに追加
                            inOutPList.Add(i);
                            //立体角の総和が4πのときはinOutPKind=0
                            inOutPKind.Add(0);
                        }
                        //判定結果立体角が 2πならば判定点を媒質の面に点とする
                        else if (rad > 2 * System.Math.Acos(-1) - jderr && rad < 2 * System.Math.Acos(-1) + jderr)
                        {
                            //この媒質の立体角に含んでいるのでinOutPListに追加
                            inOutPList.Add(i);
                            //立体角の総和が2πのときはinOutPKind=1
                            inOutPKind.Add(1);
                        }
                        //判定結果立体角が πならば判定点を媒質の辺上の点とする
                        else if (rad > System.Math.Acos(-1) - jderr && rad < System.Math.Acos(-1) + jderr)
                        {
                            //この媒質の立体角に含んでいるのでinOutPListに追加
                            inOutPList.Add(i);
                            //立体角の総和がπのときはinOutPKind=1
                            inOutPKind.Add(1);
                        }
                        //判定結果立体角が π/2 ならば判定点を媒質の格子上の点とする
                        else if (rad > 0.5 * System.Math.Acos(-1) - jderr && rad < 0.5 * System.Math.Acos(-1) + jderr)
                        {
                            //この媒質の立体角に含んでいるのでinOutPListに追加
                            inOutPList.Add(i);
                            //立体角の総和がπ/2のときはinOutPKind=1
                            inOutPKind.Add(1);
                        }
                    }

                    //inOutPListの要素数で分類　
                    switch (inOutPList.Count)
                    {
                        // Vacuum uses mi 0 (no medium) and pi 1 (not in a PML).
                        case 0: //判定点が入る媒質が無い場合はくうきで対処
                            matData = "Vacuum";
                            matType = "Vaccum";
                            mi = 0;
                            pi = 1;
                            pl[0] = 1;
                            pl[1] = 1;
                            pl[2] = 1;
                            break;
                        case 1: //判定点の入る媒質が一つの場合はそのPML
                            // The name gets the " PML" suffix, while matType takes the box's own
                            // name.
                            matData = pmlBoxList.SelectPMLBox(inOutPList[0]).matName + " PML";
                            matType = pmlBoxList.SelectPMLBox(inOutPList[0]).PMLBoxName;
                            // mi points at the box's medium as index+1, so the row check at the
                            // end can still reset it.
                            mi = pmlBoxList.SelectPMLBox(inOutPList[0]).matConstIndex + 1;
                            // PML indices are offset by 2 so that pi 1 can mean "not in a PML".
                            pi = inOutPList[0] + 2;
                            //PMLの深さを調べる
                            if (pmlBoxList.SelectPMLBox(inOutPList[0]).dirX == -1)
                            {
                                // For a box with dirX -1, depth counts cells from the box's max-x
                                // face toward smaller x. For example, with max 10, cell width 1
                                // and x 8: (10+0.5-8)/1+0.01 = 2.51, which gives 2. The +0.01
                                // keeps exact quotients from truncating one short, and x near the
                                // face (quotient below 1) is clamped to 1.
                                pl[0] = (int)((this.pmlBoxMaxX(inOutPList[0]) + this.xGridList.searchDelta(pt.x) / 2.0 - pt.x) / this.xGridList.searchDelta(pt.x) + 0.01);
                                if (pl[0] < 1)
                                    pl[0] = 1;
                            }
                            // Both dirX tests can match at most one value, and dirX 0 leaves pl[0]
                            // at 1.
                            if (pmlBoxList.SelectPMLBox(inOutPList[0]).dirX == 1)
                            {
                                // For dirX 1, depth counts from the min-x face toward larger x.
                                // For example, min 20, width 1 and x 22 give 2.5+0.01, so 2.
                                pl[0] = (int)((pt.x + this.xGridList.searchDelta(pt.x) / 2 - this.pmlBoxMinX(inOutPList[0])) / this.xGridList.searchDelta(pt.x) + 0.01);
                                if (pl[0] < 1)
                                    pl[0] = 1;
                            }
                            if (pmlBoxList.SelectPMLBox(inOutPList[0]).dirY == -1)
                            {
                                // Same depth rule along y, using the y grid's cell width at pt.y.
                                pl[1] = (int)((this.pmlBoxMaxY(inOutPList[0]) + this.yGridList.searchDelta(pt.y) / 2.0 - pt.y) / this.yGridList.searchDelta(pt.y) + 0.01);
                                if(pl[1]<1)
                                    pl[1]=1;
                            }
                            if (pmlBoxList.SelectPMLBox(inOutPList[0]).dirY == 1)
                            {
                                // Mirror of the dirY -1 case, measured from the box's min-y face.
                                pl[1] = (int)((pt.y + this.yGridList.searchDelta(pt.y) / 2 - this.pmlBoxMinY(inOutPList[0])) / this.yGridList.searchDelta(pt.y) + 0.01);
                                if (pl[1] < 1)
                                    pl[1] = 1;
                            }
                            if (pmlBoxList.SelectPMLBox(inOutPList[0]).dirZ == -1)
                            {
                                // Same depth rule along z, using the z grid's cell width.
                                pl[2] = (int)((this.pmlBoxMaxZ(inOutPList[0]) + this.zGridList.searchDelta(pt.z) / 2.0 - pt.z) / this.zGridList.searchDelta(pt.z) + 0.01);
                                if (pl[2] < 1)
                                    pl[2] = 1;
                            }
                            if (pmlBoxList.SelectPMLBox(inOutPList[0]).dirZ == 1)
                            {
                                // Mirror of the dirZ -1 case, measured from the min-z face.
                                pl[2] = (int)((pt.z + this.zGridList.searchDelta(pt.z) / 2 - this.pmlBoxMinZ(inOutPList[0])) / this.zGridList.searchDelta(pt.z) + 0.01);
                                if (pl[2] < 1)
                                    pl[2] = 1;
                            }
                            break;
                        // Several PML boxes claim the point, so the box whose medium has the
                        // largest of c44, c55 and c66 wins.
                        default://判定点の入る媒質が複数の場合は定数を見る！
                            {
                                //どっちのPMLにも入っている場合は,誘電率が高いのを優先する.
                                double permt = 0;//誘電率用一時配列
                                // Stays 0 only when no box's maximum exceeds 0, and in that case
                                // the fallback below replaces it.
                                int wPml = 0;//最大の誘電率を示すPML格納用
                                foreach (int i in inOutPList)
                                {
                                    // The comparison is strict, so on equal maxima the earliest
                                    // box in inOutPList is kept.
                                    if (permt < System.Math.Max(System.Math.Max(matConstList.SelectMatConst(pmlBoxList.SelectPMLBox(i).matConstIndex).c44,
                                        matConstList.SelectMatConst(pmlBoxList.SelectPMLBox(i).matConstIndex).c55),
                                        matConstList.SelectMatConst(pmlBoxList.SelectPMLBox(i).matConstIndex).c66))
                                    {
                                        permt = System.Math.Max(System.Math.Max(matConstList.SelectMatConst(pmlBoxList.SelectPMLBox(i).matConstIndex).c44,
                                            matConstList.SelectMatConst(pmlBoxList.SelectPMLBox(i).matConstIndex).c55),
                                            matConstList.SelectMatConst(pmlBoxList.SelectPMLBox(i).matConstIndex).c66);
                                        wPml = i;
                                    }
                                }

                                //誘電率がいずれも0の場合は，PMLの方向成分の少ないほうを選ぶ
                                if (permt == 0)
                                {
                                    // Starts at 4 so that any box with a smaller count of
                                    // nonzero-magnitude direction components can win. For example,
                                    // a box with one nonzero component beats one with two.
                                    int stangl = 4;
                                    int wPml2 = 0;
                                    foreach (int i in inOutPList)
                                    {
                                        // Strict <, so ties keep the earliest box.
                                        if (System.Math.Abs(pmlBoxList.SelectPMLBox(i).dirX) + System.Math.Abs(pmlBoxList.SelectPMLBox(i).dirY) + System.Math.Abs(pmlBoxList.SelectPMLBox(i).dirZ) < stangl)
                                        {
                                            stangl = System.Math.Abs(pmlBoxList.SelectPMLBox(i).dirX) + System.Math.Abs(pmlBoxList.SelectPMLBox(i).dirY) + System.Math.Abs(pmlBoxList.SelectPMLBox(i).dirZ);
                                            wPml2 = i;
                                        }
                                    }
                                    wPml = wPml2;
                                }

                                //選んだPMLの情報を出力
                                matData = pmlBoxList.SelectPMLBox(wPml).matName + " PML";
                                // The chosen box fills the outputs exactly as in the single-box
                                // case.
                                matType = pmlBoxList.SelectPMLBox(wPml).PMLBoxName;
                                mi = pmlBoxList.SelectPMLBox(wPml).matConstIndex + 1;
                                pi = wPml + 2;
                                //PMLの深さを調べる
                                if (pmlBoxList.SelectPMLBox(wPml).dirX == -1)
                                {
                                    // The depth formulas repeat the single-box ones, applied to
                                    // wPml.
                                    pl[0] = (int)((this.pmlBoxMaxX(wPml) + this.xGridList.searchDelta(pt.x) / 2.0 - pt.x) / this.xGridList.searchDelta(pt.x) + 0.01);
                                    if (pl[0] < 1)
                                        pl[0] = 1;
                                }
                                if (pmlBoxList.SelectPMLBox(wPml).dirX == 1)
                                {
                                    pl[0] = (int)((pt.x + this.xGridList.searchDelta(pt.x) / 2 - this.pmlBoxMinX(wPml)) / this.xGridList.searchDelta(pt.x) + 0.01);
                                    if (pl[0] < 1)
                                        pl[0] = 1;
                                }
                                if (pmlBoxList.SelectPMLBox(wPml).dirY == -1)
                                {
                                    pl[1] = (int)((this.pmlBoxMaxY(wPml) + this.yGridList.searchDelta(pt.y) / 2.0 - pt.y) / this.yGridList.searchDelta(pt.y) + 0.01);
                                    if (pl[1] < 1)
                                        pl[1] = 1;
                                }
                                if (pmlBoxList.SelectPMLBox(wPml).dirY == 1)
                                {
                                    pl[1] = (int)((pt.y + this.yGridList.searchDelta(pt.y) / 2 - this.pmlBoxMinY(wPml)) / this.yGridList.searchDelta(pt.y) + 0.01);
                                    if (pl[1] < 1)
                                        pl[1] = 1;
                                }
                                if (pmlBoxList.SelectPMLBox(wPml).dirZ == -1)
                                {
                                    pl[2] = (int)((this.pmlBoxMaxZ(wPml) + this.zGridList.searchDelta(pt.z) / 2.0 - pt.z) / this.zGridList.searchDelta(pt.z) + 0.01);
                                    if (pl[2] < 1)
                                        pl[2] = 1;
                                }
                                if (pmlBoxList.SelectPMLBox(wPml).dirZ == 1)
                                {
                                    pl[2] = (int)((pt.z + this.zGridList.searchDelta(pt.z) / 2 - this.pmlBoxMinZ(wPml)) / this.zGridList.searchDelta(pt.z) + 0.01);
                                    if (pl[2] < 1)
                                        pl[2] = 1;
                                }
                                // Leaves the inner switch. The outer case still needs its own
                                // break below.
                                break;

                            }
                    }
                    break;
                // Exactly one medium claims the point, so it wins with no tie-break and no PML.
                case 1://おいてあるリストから判定点が入る媒質が1つ：判定点はその媒質に属す
                    matData = matConstList.SelectMatConst(inOutList[0]).type;
                    matType = matData;
                    // mi is one-based so that 0 can mean no medium.
                    mi = inOutList[0] + 1;
                    pi = 1;
                    pl[0] = 1;
                    pl[1] = 1;
                    pl[2] = 1;
                    break;
                // Several media claim the point. Types beginning with "!" take priority, more "!"
                // meaning higher priority. Otherwise the point's position relative to the
                // candidates decides.
                default://判定点の入る媒質が複数
                    {
                        // ifInf records that a "!" medium was found, midMi its index, infMi its
                        // level (1 to 3), and ifSurfFinish that the result should report mi 0.
                        bool ifInf = false;//無限判定用真理値
                        int midMi = 0;//無限判定された媒質の番号
                        int infMi = 0;//無限判定の段階（!の数）
                        bool ifSurfFinish = false;//判定結果をmi=0とする用

                        //"!"で始まる媒質があるかどうか判定する
                        foreach (int i in inOutList)
                        {
                            // "!!!" is tested first because such a type also starts with "!!" and
                            // "!". A later medium of the same or a higher level replaces an
                            // earlier one, while lower levels are blocked by the infMi checks.
                            if (matConstList.SelectMatConst(i).type.StartsWith("!!!"))
                            {
                                //媒質の全SURFがPML境界の場合
                                if (surfFinish[i])
                                {
                                    //媒質内部の判定結果inOutKind=0の場合のみ
                                    //ifInf=trueかつifSurfFinish=true
                                    if (inOutKind[inOutList.IndexOf(i)] == 0)
                                    {
                                        // A "!!!" medium whose surfaces are all PML boundaries
                                        // wins only when the point is strictly inside it (kind 0).
                                        // On its face or edge it is ignored.
                                        ifInf = true;
                                        infMi = 3;
                                        midMi = i;
                                        ifSurfFinish = true;
                                    }
                                }
                                else //全SURFがPML境界でない場合
                                {
                                    //判定結果inOutKind=0,1どちらでもifInf=true
                                    ifInf = true;
                                    // A medium not bounded entirely by PML surfaces wins at any
                                    // kind, and the result keeps its own index.
                                    infMi = 3;
                                    midMi = i;
                                    ifSurfFinish = false;
                                }
                            }
                            else if (infMi < 3 && matConstList.SelectMatConst(i).type.StartsWith("!!"))
                            {
                                // Same rule as for "!!!", at level 2. It is reached only while no
                                // "!!!" medium has been taken.
                                if (surfFinish[i])
                                {
                                    if (inOutKind[inOutList.IndexOf(i)] == 0)
                                    {
                                        ifInf = true;
                                        infMi = 2;
                                        midMi = i;
                                        ifSurfFinish = true;
                                    }
                                }
                                else
                                {
                                    ifInf = true;
                                    infMi = 2;
                                    midMi = i;
                                    ifSurfFinish = false;
                                }
                            }
                            else if (infMi < 2 && matConstList.SelectMatConst(i).type.StartsWith("!"))
                            {
                                // Same rule at level 1. It applies only while no "!!" or "!!!"
                                // medium has been taken.
                                if (surfFinish[i])
                                {
                                    if (inOutKind[inOutList.IndexOf(i)] == 0)
                                    {
                                        ifInf = true;
                                        infMi = 1;
                                        midMi = i;
                                        ifSurfFinish = true;
                                    }
                                }
                                else
                                {
                                    ifInf = true;
                                    infMi = 1;
                                    midMi = i;
                                    ifSurfFinish = false;
                                }
                            }
                        }

                        //無限判定の検査
                        int mi2 = 0;//判定結果媒質及び最近媒質判定用
                        // A "!" medium settles the choice outright.
                        if (ifInf)//ifInf=true=判定結果に無限あり
                        {
                            mi2 = midMi;
                        }
                        else //ifInf=false　判定結果に無限なし
                        {
                            // Kinds are 0 or 1, so a sum of 0 means the point is strictly inside
                            // every candidate.
                            int comKind = 0;
                            foreach (int i in inOutKind)
                            {
                                //inOutKindの総和を求める
                                comKind += i;
                            }

                            if (comKind == 0)//判定点がすべての媒質の内部にある場合は，判定点と最も近い面の媒質と判定
                            {
                                // Starting distance, larger than any expected surface distance.
                                double distMin = 1e50;//判定点から集団の媒質最小距離
                                Vector3D subVect = new Vector3D();//一時媒質格納用ベクトル

                                foreach (int i in inOutList)//可能性のある媒質数でループ
                                {
                                    for (int j = 0; j < surfList.Count; j++)//SURF数でループ
                                    {
                                        if (surfList.SelectRecSurf(j).matName == matConstList.SelectMatConst(i).type)//可能性媒質の配列要素番号が一致すれば
                                        {
                                            // |(centroid − pt)·unit normal| is the distance from
                                            // the point to the surface's plane. For example, a
                                            // centroid 3 units away along the normal gives 3,
                                            // whatever its offset within the plane.
                                            subVect = surfList.SelectRecSurf(j).gravPoint - pt;//判定点からSURF重心までのベクトルを求める
                                            // <= lets a later surface at an equal distance replace
                                            // the earlier choice.
                                            if (System.Math.Abs(subVect * surfList.SelectRecSurf(j).norm.Unit) <= distMin)//SURF面の法線ベクトルとの内積が最小の場合
                                            {
                                                distMin = System.Math.Abs(subVect * surfList.SelectRecSurf(j).norm.Unit);//距離の最小値とする
                                                // ifSurfFinish follows whichever medium currently
                                                // holds the nearest surface.
                                                mi2 = i;//媒質配列要素番号を格納

                                                //距離最小の媒質の全SURFがPML境界ならば
                                                //ifSurfFinish=true
                                                if (surfFinish[i])
                                                    ifSurfFinish = true;
                                                else
                                                    ifSurfFinish = false;
                                            }
                                        }
                                    }
                                }
                            }
                            else//判定点が媒質の面または辺上にある場合
                            {
                                //誘電率が大きく，全SURFがPML境界でないものを採用

                                double eps = 0;
                                //誘電率最大で全SURFがPML境界でない媒質の
                                //要素番号用の指標格納
                                foreach (int i in inOutList)
                                {
                                    // Only media not bounded entirely by PML surfaces compete. The
                                    // strict > keeps the earliest medium on equal values.
                                    if (eps < System.Math.Max(System.Math.Max(matConstList.SelectMatConst(i).c44, matConstList.SelectMatConst(i).c55), matConstList.SelectMatConst(i).c66)
                                        && !surfFinish[i])
                                    {
                                        eps = System.Math.Max(System.Math.Max(matConstList.SelectMatConst(i).c44, matConstList.SelectMatConst(i).c55), matConstList.SelectMatConst(i).c66);
                                        mi2 = i;
                                    }
                                }
                                //該当する媒質がない場合は
                                //全SURFがPML境界でない最後の媒質を採用
                                if (eps == 0)
                                {
                                    // Fallback keeps the last candidate not bounded entirely by
                                    // PML. If every candidate is, mi2 keeps its initial 0.
                                    foreach (int i in inOutList)
                                    {
                                        if (!surfFinish[i])
                                            mi2 = i;
                                    }
                                }

                            }
                        }

                        //できた媒質から判定結果を出力
                        matData = matConstList.SelectMatConst(mi2).type;
                        // When ifSurfFinish is set, mi becomes 0 while matData and matType still
                        // name the chosen medium.
                        matType = matData;
                        if (ifSurfFinish)
                            mi = 0;
                        else
                            mi = mi2 + 1;
                        // Results from ordinary media never report PML depth.
                        pi = 1;
                        pl[0] = 1;
                        pl[1] = 1;
                        pl[2] = 1;
                    }
                    // Every switch path has assigned matData, matType, mi and pi before this
                    // point, as out parameters require.
                    break;
            }

            //判定した媒質のrowが0ならば，mi=0とする
            if (mi != 0 && matConstList.SelectMatConst(mi - 1).row == 0)
            {
                // This also applies to PML results, since their mi is also index+1. The point then
                // becomes non-PML with depth 1, but matData and matType keep the names already
                // chosen.
                mi = 0;
                pi = 1;
                pl[0] = 1;
                pl[1] = 1;
                pl[2] = 1;
            }
        }

        #endregion
    }
}
