/*
 * Works out, for one grid point, which boundary-coded surfaces lie within one cell step along each
 * axis, and packs the result into three small integer arrays indexed x, y, z. judgeBoundary moves
 * a probe point one step (dx, dy or dz) below and then above pt on each axis. For each probe it
 * asks every surface in surfList, through penetrate, whether the segment from pt to the probe
 * meets it. Each axis runs its minus pass before its plus pass, and the plus pass reads what the
 * minus pass left in bc, so the two passes per axis must stay in that order. Surfaces are visited
 * by list index, and later surfaces can overwrite earlier findings, so the order of the list
 * shapes the result.
 */
using System;
using System.Windows.Forms;


using System.Drawing.Drawing2D;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using System.Runtime.InteropServices;//enableを使用


namespace FDTD_INTERFACE
{
    /// <summary>
    /// MainForm の概要の説明です。
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// TFDの境界条件の判定をする
        /// </summary>
        private void judgeBoundary(Point3D pt, double dx, double dy, double dz, string matType,
                                    out int[] bc, out int[] msd, out int[] ag)
        {
            // The three out arrays share one layout: index 0 is the x axis, 1 is y and 2 is z. bc
            // holds a boundary code. msd holds the 1-based list position of the surface that last
            // set an angle, with 0 meaning none. ag holds that surface's normal angle as an
            // integer.
            bc = new int[3];
            msd = new int[3];
            ag = new int[3];
            // Every slot starts at 0, which the tests below read as "nothing found yet". Because 0
            // matches none of the codes they compare against, the first hit on an axis gets a
            // plain signed code rather than a combined 10+k value.
            for (int x = 0; x < 3; x++)
            {
                bc[x] = 0;
                msd[x] = 0;
                ag[x] = 0;
            }
            // f keeps the result of the latest penetrate call. Only the values 0, 1 and 5 are
            // singled out; every other value is handled as the segment meeting the surface.
            int f = 0;
            // StartPoint is a separate probe built from pt's coordinates, so shifting it along an
            // axis never moves pt. Each pass shifts one coordinate and first puts the other
            // coordinates back to pt's values.
            Point3D StartPoint = new Point3D(pt.x, pt.y, pt.z);
            // Minus-x probe: the tested segment runs from pt to the point dx below it in x. For
            // example, pt.x = 5.0 and dx = 0.5 put the probe at x = 4.5, with y and z still equal
            // to pt's.
            StartPoint.x = pt.x - dx;
            
            // Surfaces are checked in list order and each hit may rewrite bc[0]. When several
            // coded surfaces meet the same segment, the later list entry decides, subject to the
            // precedence rules below.
            for (int j = 0; j < surfList.Count; j++)
            {
                // penetrate is called with pt first and the probe second, and all six passes use
                // the same argument order.
                f = surfList.SelectRecSurf(j).penetrate(pt, StartPoint);
                // On the minus side only results other than 0, 1 and 5 are handled. Unlike the
                // plus-side passes, there is no branch for f == 5 here, so such a surface leaves
                // bc, msd and ag as they were.
                if (f != 0 && f != 1 && f != 5)
                {
                    //TFSFの面とぶつかる場合
                    //例２
                    //z                    z
                    //│                  ／
                    //────x            ／────x 
                    //│                │
                    //y                y
                    if (surfList.SelectRecSurf(j).boundCon == 2)
                    {
                        // Minus-side rule for codes 2 to 5, here k = 2. If the axis already holds
                        // k or 10+k, it becomes 10+k. Otherwise it becomes -k, whatever was there
                        // before, including any 6–10 code. For example, a code-2 surface below pt
                        // on x gives bc[0] = -2.
                        if (bc[0] == 2 || bc[0] == 12)
                        {
                            bc[0] = 12;
                        }
                        else
                        {
                            // A second code-2 surface on the minus side leaves -2 in place,
                            // because -2 matches neither 2 nor 12.
                            bc[0] = -2;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 3)
                    {
                        // Code 3 follows the code-2 pattern: 3 or 13 becomes 13, and anything
                        // else, even a -2 from an earlier surface, is replaced by -3.
                        if (bc[0] == 3 || bc[0] == 13)
                        {
                            bc[0] = 13;
                        }
                        else
                        {
                            bc[0] = -3;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 4)
                    {
                        // Code 4 overwrites an earlier code-2 or code-3 result on this axis, so
                        // among codes 2 to 5 the last matching surface in the list wins.
                        if (bc[0] == 4 || bc[0] == 14)
                        {
                            bc[0] = 14;
                        }
                        else
                        {
                            bc[0] = -4;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 5)
                    {
                        // Code 5 is the last of the group that always writes bc. Codes 6 to 10
                        // below can be blocked by any value this group leaves.
                        if (bc[0] == 5 || bc[0] == 15)
                        {
                            bc[0] = 15;
                        }
                        else
                        {
                            bc[0] = -5;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 6)
                    {
                        // Minus-side rule for codes 6 to 10. If the axis holds k or 10+k, it
                        // becomes 10+k. Otherwise the axis takes -k only when it holds none of the
                        // twelve values ±2..±5 and 12..15.
                        if (bc[0] == 6 || bc[0] == 16)
                        {
                            bc[0] = 16;
                        }
                        else if (bc[0] != 2 && bc[0] != -2 && bc[0] != 12 &&
                            bc[0] != 3 && bc[0] != -3 && bc[0] != 13 &&
                            bc[0] != 4 && bc[0] != -4 && bc[0] != 14 &&
                            bc[0] != 5 && bc[0] != -5 && bc[0] != 15)
                        {
                            // Reached when bc[0] is 0 or holds a different 6–10 code. For example,
                            // -7 from an earlier code-7 surface becomes -6, while a -3 already
                            // there blocks this surface and stays -3.
                            bc[0] = -6;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 7)
                    {
                        // Code 7 uses the same guard as code 6, so it can replace an earlier -6
                        // but never a 2–5 code.
                        if (bc[0] == 7 || bc[0] == 17)
                        {
                            bc[0] = 17;
                        }
                        else if (bc[0] != 2 && bc[0] != -2 && bc[0] != 12 &&
                            bc[0] != 3 && bc[0] != -3 && bc[0] != 13 &&
                            bc[0] != 4 && bc[0] != -4 && bc[0] != 14 &&
                            bc[0] != 5 && bc[0] != -5 && bc[0] != 15)
                        {
                            bc[0] = -7;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 8)
                    {
                        // Code 8, like 6 and 7, records only bc on the minus side. No minus pass
                        // writes msd or ag.
                        if (bc[0] == 8 || bc[0] == 18)
                        {
                            bc[0] = 18;
                        }
                        else if (bc[0] != 2 && bc[0] != -2 && bc[0] != 12 &&
                            bc[0] != 3 && bc[0] != -3 && bc[0] != 13 &&
                            bc[0] != 4 && bc[0] != -4 && bc[0] != 14 &&
                            bc[0] != 5 && bc[0] != -5 && bc[0] != 15)
                        {
                            bc[0] = -8;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 9)
                    {
                        // Code 9 example: a -8 from an earlier list entry becomes -9, while a 15
                        // stays 15 because the guard blocks it.
                        if (bc[0] == 9 || bc[0] == 19)
                        {
                            bc[0] = 19;
                        }
                        else if (bc[0] != 2 && bc[0] != -2 && bc[0] != 12 &&
                            bc[0] != 3 && bc[0] != -3 && bc[0] != 13 &&
                            bc[0] != 4 && bc[0] != -4 && bc[0] != 14 &&
                            bc[0] != 5 && bc[0] != -5 && bc[0] != 15)
                        {
                            bc[0] = -9;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 10)
                    {
                        // Code 10 closes the chain. boundCon values outside 2 to 10 match no
                        // branch and leave bc[0] as it was.
                        if (bc[0] == 10 || bc[0] == 20)
                        {
                            bc[0] = 20;
                        }
                        else if (bc[0] != 2 && bc[0] != -2 && bc[0] != 12 &&
                            bc[0] != 3 && bc[0] != -3 && bc[0] != 13 &&
                            bc[0] != 4 && bc[0] != -4 && bc[0] != 14 &&
                            bc[0] != 5 && bc[0] != -5 && bc[0] != 15)
                        {
                            bc[0] = -10;
                        }
                    }
                }
            }

            // The probe goes back to pt.x before it moves to the plus side. This pass has to run
            // after the minus pass, because its tests read the negative codes that pass left in
            // bc[0].
            StartPoint.x = pt.x;
            // Plus-x probe: pt.x = 5.0 and dx = 0.5 give x = 5.5, and y and z are still pt's
            // values.
            StartPoint.x = pt.x + dx;
            // This is the same walk over the surfaces in list order. For codes 6 to 10, the last
            // qualifying surface decides msd[0] and ag[0].
            for (int j = 0; j < surfList.Count; j++)
            {
                f = surfList.SelectRecSurf(j).penetrate(pt, StartPoint);
                // Crossing results take this first branch. f == 5 has its own branch further down,
                // and 0 and 1 are ignored.
                if (f != 0 && f != 1 && f != 5)
                {
                    //TFSFの面とぶつかる場合
                    //例２
                    //z                    z
                    //│                  ／
                    //────x            ／────x 
                    //│                │
                    //y                y
                    if (surfList.SelectRecSurf(j).boundCon == 2)
                    {
                        // Plus-side rule for codes 2 to 5. If the minus pass left -k, or the axis
                        // already holds 10+k, the result is 10+k, marking the same code on both
                        // sides; anything else becomes +k. For example, code-2 surfaces below and
                        // above pt give -2 and then 12.
                        if (bc[0] == -2 || bc[0] == 12)
                        {
                            bc[0] = 12;
                        }
                        else
                        {
                            // A hit only above pt gives +2. A -3 left by the minus pass is
                            // overwritten here, because codes 2 to 5 are never blocked.
                            bc[0] = 2;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 3)
                    {
                        // Code 3: a -3 from the minus pass combined with this hit yields 13.
                        if (bc[0] == -3 || bc[0] == 13)
                        {
                            bc[0] = 13;
                        }
                        else
                        {
                            bc[0] = 3;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 4)
                    {
                        // Code 4: if an earlier surface in this pass already set bc[0] = 14, it
                        // stays 14.
                        if (bc[0] == -4 || bc[0] == 14)
                        {
                            bc[0] = 14;
                        }
                        else
                        {
                            bc[0] = 4;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 5)
                    {
                        // Code 5: a -5 left by the minus pass gives 15 here; a 0 gives 5.
                        if (bc[0] == -5 || bc[0] == 15)
                        {
                            bc[0] = 15;
                        }
                        else
                        {
                            bc[0] = 5;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 6)
                    {
                        // Plus-side rule for codes 6 to 10. Every branch records this surface's
                        // list position in msd[0] and its angle in ag[0]. bc[0] becomes 10+k if
                        // the minus side left -k, is left alone if it already holds a 2–5 code,
                        // and otherwise becomes +k.
                        if (bc[0] == -6 || bc[0] == 16)
                        {
                            bc[0] = 16;
                            // The angle is the arcsine of the normal's x component, scaled by
                            // 36000/π and truncated toward zero by the int cast. For components
                            // between -1 and 1 this runs from -18000 to 18000. A component of 0.5
                            // gives asin = π/6 and then 36000/6 = 6000; a component of 1 gives
                            // 18000.
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            // msd stores j + 1 so that 0 can keep meaning "no surface". The first
                            // list entry is stored as 1.
                            msd[0] = j + 1;
                        }
                        else if (bc[0] == 2 || bc[0] == -2 || bc[0] == 12 ||
                            bc[0] == 3 || bc[0] == -3 || bc[0] == 13 ||
                            bc[0] == 4 || bc[0] == -4 || bc[0] == 14 ||
                            bc[0] == 5 || bc[0] == -5 || bc[0] == 15)
                        {
                            // When bc[0] holds a 2–5 code, that code stays, but msd[0] and ag[0]
                            // still take this surface. A point can therefore carry a 2–5 code
                            // together with a 6–10 surface's angle.
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                        else
                        {
                            // Reached for 0 or a different 6–10 code. For example, a -8 from the
                            // minus pass becomes 6, and the minus-side code is no longer visible
                            // in bc[0].
                            bc[0] = 6;
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 7)
                    {
                        // Code 7 repeats the code-6 handling; only the combined value 17 and the
                        // plain value 7 differ.
                        if (bc[0] == -7 || bc[0] == 17)
                        {
                            bc[0] = 17;
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                        else if (bc[0] == 2 || bc[0] == -2 || bc[0] == 12 ||
                            bc[0] == 3 || bc[0] == -3 || bc[0] == 13 ||
                            bc[0] == 4 || bc[0] == -4 || bc[0] == 14 ||
                            bc[0] == 5 || bc[0] == -5 || bc[0] == 15)
                        {
                            // bc[0] keeps its 2–5 code, while msd[0] and ag[0] now point at this
                            // code-7 surface.
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;

                        }
                        else
                        {
                            // For example, bc[0] = 16 from an earlier surface becomes 7 here,
                            // because 16 matches neither -7 nor 17 nor any 2–5 value.
                            bc[0] = 7;
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 8)
                    {
                        // Code 8 example: a code-8 surface at j = 4 that crosses above pt, after
                        // the minus pass left -8, gives bc[0] = 18 and msd[0] = 5.
                        if (bc[0] == -8 || bc[0] == 18)
                        {
                            bc[0] = 18;
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                        else if (bc[0] == 2 || bc[0] == -2 || bc[0] == 12 ||
                            bc[0] == 3 || bc[0] == -3 || bc[0] == 13 ||
                            bc[0] == 4 || bc[0] == -4 || bc[0] == 14 ||
                            bc[0] == 5 || bc[0] == -5 || bc[0] == 15)
                        {
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;

                        }
                        else
                        {
                            // The plain +8 is written only when bc[0] holds neither -8 or 18 nor
                            // any 2–5 value.
                            bc[0] = 8;
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 9)
                    {
                        // Code 9 follows the same three-way split, and ag[0] is written in all
                        // three cases.
                        if (bc[0] == -9 || bc[0] == 19)
                        {
                            bc[0] = 19;
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                        else if (bc[0] == 2 || bc[0] == -2 || bc[0] == 12 ||
                            bc[0] == 3 || bc[0] == -3 || bc[0] == 13 ||
                            bc[0] == 4 || bc[0] == -4 || bc[0] == 14 ||
                            bc[0] == 5 || bc[0] == -5 || bc[0] == 15)
                        {
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;

                        }
                        else
                        {
                            bc[0] = 9;
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 10)
                    {
                        // Code 10: a normal whose x component is -0.5 gives ag[0] = -6000, so the
                        // sign of ag follows the sign of that component.
                        if (bc[0] == -10 || bc[0] == 20)
                        {
                            bc[0] = 20;
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                        else if (bc[0] == 2 || bc[0] == -2 || bc[0] == 12 ||
                            bc[0] == 3 || bc[0] == -3 || bc[0] == 13 ||
                            bc[0] == 4 || bc[0] == -4 || bc[0] == 14 ||
                            bc[0] == 5 || bc[0] == -5 || bc[0] == 15)
                        {
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;

                        }
                        else
                        {
                            bc[0] = 10;
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                    }
                }
                else if (f == 5)
                {
                    //TFSF面の上にある場合

                    if (surfList.SelectRecSurf(j).boundCon == 6)
                    {
                        // For f == 5 on the plus side, codes 6 to 10 record msd[0] and ag[0]
                        // without touching bc[0]. If bc[0] already holds a 2–5 code, nothing
                        // changes at all. Codes 2 to 5 have no branch for this f value.
                        if (bc[0] != 2 && bc[0] != -2 && bc[0] != 12 &&
                           bc[0] != 3 && bc[0] != -3 && bc[0] != 13 &&
                           bc[0] != 4 && bc[0] != -4 && bc[0] != 14 &&
                           bc[0] != 5 && bc[0] != -5 && bc[0] != 15)
                        {
                            // Because bc[0] is not changed here, a point can end with bc[0] = 0
                            // and still have a nonzero msd[0] and ag[0].
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;

                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 7)
                    {
                        if (bc[0] != 2 && bc[0] != -2 && bc[0] != 12 &&
                           bc[0] != 3 && bc[0] != -3 && bc[0] != 13 &&
                           bc[0] != 4 && bc[0] != -4 && bc[0] != 14 &&
                           bc[0] != 5 && bc[0] != -5 && bc[0] != 15)
                        {
                            // Code 7 uses the same guard. This differs from the crossing branch,
                            // where a 2–5 code keeps bc but msd and ag are still written; here
                            // they are not.
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 8)
                    {
                        if (bc[0] != 2 && bc[0] != -2 && bc[0] != 12 &&
                           bc[0] != 3 && bc[0] != -3 && bc[0] != 13 &&
                           bc[0] != 4 && bc[0] != -4 && bc[0] != 14 &&
                           bc[0] != 5 && bc[0] != -5 && bc[0] != 15)
                        {
                            // For example, a bc[0] = -4 from the minus pass blocks this code-8
                            // surface entirely.
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 9)
                    {
                        if (bc[0] != 2 && bc[0] != -2 && bc[0] != 12 &&
                           bc[0] != 3 && bc[0] != -3 && bc[0] != 13 &&
                           bc[0] != 4 && bc[0] != -4 && bc[0] != 14 &&
                           bc[0] != 5 && bc[0] != -5 && bc[0] != 15)
                        {
                            // Code 9: a later list entry with f == 5 overwrites msd[0] and ag[0]
                            // that an earlier crossing surface set.
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;

                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 10)
                    {
                        if (bc[0] != 2 && bc[0] != -2 && bc[0] != 12 &&
                           bc[0] != 3 && bc[0] != -3 && bc[0] != 13 &&
                           bc[0] != 4 && bc[0] != -4 && bc[0] != 14 &&
                           bc[0] != 5 && bc[0] != -5 && bc[0] != 15)
                        {
                            // Code 10 takes its angle from the x component of the normal, just as
                            // in the crossing case.
                            ag[0] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.x) / Math.PI * 36000d);
                            msd[0] = j + 1;
                        }
                    }

                }
            }
            //例3    
            //z  第一領域
            //│    ／
            //───／─x
            //  ／          x =  pt.x
            //  b(反射域)
            StartPoint.x = pt.x;
            // Minus-y probe: x is back at pt.x, restored just above, and y moves down by dy. The y
            // results go to index 1 of all three arrays.
            StartPoint.y = pt.y -dy;
            // The y passes repeat the x-pass rules exactly. They only read bc[1] and, in the plus
            // pass, the normal's y component.
            for (int j = 0; j < surfList.Count; j++)
            {
                f = surfList.SelectRecSurf(j).penetrate(pt, StartPoint);
                if (f != 0 && f != 1 && f != 5)
                {
                    //TFSFの面とぶつかる場合
                    //例２
                    //z                    z
                    //│                  ／
                    //────x            ／────x 
                    //│                │
                    //y                y
                    if (surfList.SelectRecSurf(j).boundCon == 2)
                    {
                        // Codes 2 to 5 on the minus-y side: 2 or 12 becomes 12, and anything else
                        // becomes -2, overwriting even a 6–10 code.
                        if (bc[1] == 2 || bc[1] == 12)
                        {
                            bc[1] = 12;
                        }
                        else
                        {
                            bc[1] = -2;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 3)
                    {
                        // Code 3 on minus-y: 3 or 13 becomes 13; otherwise the result is -3.
                        if (bc[1] == 3 || bc[1] == 13)
                        {
                            bc[1] = 13;
                        }
                        else
                        {
                            bc[1] = -3;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 4)
                    {
                        if (bc[1] == 4 || bc[1] == 14)
                        {
                            bc[1] = 14;
                        }
                        else
                        {
                            bc[1] = -4;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 5)
                    {
                        // For example, bc[1] = -3 from an earlier surface becomes -5 here.
                        if (bc[1] == 5 || bc[1] == 15)
                        {
                            bc[1] = 15;
                        }
                        else
                        {
                            bc[1] = -5;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 6)
                    {
                        // Codes 6 to 10 on the minus-y side are blocked by the same twelve 2–5
                        // values as on x.
                        if (bc[1] == 6 || bc[1] == 16)
                        {
                            bc[1] = 16;
                        }
                        else if (bc[1] != 2 && bc[1] != -2 && bc[1] != 12 &&
                            bc[1] != 3 && bc[1] != -3 && bc[1] != 13 &&
                            bc[1] != 4 && bc[1] != -4 && bc[1] != 14 &&
                            bc[1] != 5 && bc[1] != -5 && bc[1] != 15)
                        {
                            // For example, bc[1] = 0 becomes -6, while bc[1] = -2 stays -2.
                            bc[1] = -6;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 7)
                    {
                        if (bc[1] == 7 || bc[1] == 17)
                        {
                            bc[1] = 17;
                        }
                        else if (bc[1] != 2 && bc[1] != -2 && bc[1] != 12 &&
                            bc[1] != 3 && bc[1] != -3 && bc[1] != 13 &&
                            bc[1] != 4 && bc[1] != -4 && bc[1] != 14 &&
                            bc[1] != 5 && bc[1] != -5 && bc[1] != 15)
                        {
                            bc[1] = -7;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 8)
                    {
                        if (bc[1] == 8 || bc[1] == 18)
                        {
                            bc[1] = 18;
                        }
                        else if (bc[1] != 2 && bc[1] != -2 && bc[1] != 12 &&
                            bc[1] != 3 && bc[1] != -3 && bc[1] != 13 &&
                            bc[1] != 4 && bc[1] != -4 && bc[1] != 14 &&
                            bc[1] != 5 && bc[1] != -5 && bc[1] != 15)
                        {
                            // Code 8 on the minus-y side changes only bc[1]; msd[1] and ag[1] stay
                            // untouched.
                            bc[1] = -8;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 9)
                    {
                        if (bc[1] == 9 || bc[1] == 19)
                        {
                            bc[1] = 19;
                        }
                        else if (bc[1] != 2 && bc[1] != -2 && bc[1] != 12 &&
                            bc[1] != 3 && bc[1] != -3 && bc[1] != 13 &&
                            bc[1] != 4 && bc[1] != -4 && bc[1] != 14 &&
                            bc[1] != 5 && bc[1] != -5 && bc[1] != 15)
                        {
                            bc[1] = -9;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 10)
                    {
                        if (bc[1] == 10 || bc[1] == 20)
                        {
                            bc[1] = 20;
                        }
                        else if (bc[1] != 2 && bc[1] != -2 && bc[1] != 12 &&
                            bc[1] != 3 && bc[1] != -3 && bc[1] != 13 &&
                            bc[1] != 4 && bc[1] != -4 && bc[1] != 14 &&
                            bc[1] != 5 && bc[1] != -5 && bc[1] != 15)
                        {
                            // Code 10 is the last code checked; other boundCon values leave bc[1]
                            // as it is.
                            bc[1] = -10;
                        }
                    }
                }
            }

            // x and y are reset to pt's values before the plus-y step, so only y differs from pt.
            StartPoint.x = pt.x;
            StartPoint.y = pt.y;
            // Plus-y probe at pt.y + dy. This pass must follow the minus-y pass, because a -k left
            // there turns into 10+k here.
            StartPoint.y = pt.y + dy;
            for (int j = 0; j < surfList.Count; j++)
            {
                f = surfList.SelectRecSurf(j).penetrate(pt, StartPoint);
                if (f != 0 && f != 1 && f != 5)
                {
                    //TFSFの面とぶつかる場合
                    //例２
                    //z                    z
                    //│                  ／
                    //────x            ／────x 
                    //│                │
                    //y                y
                    if (surfList.SelectRecSurf(j).boundCon == 2)
                    {
                        // Plus-y rule for codes 2 to 5: for example, a -2 from below becomes 12,
                        // and a 0 becomes 2.
                        if (bc[1] == -2 || bc[1] == 12)
                        {
                            bc[1] = 12;
                        }
                        else
                        {
                            bc[1] = 2;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 3)
                    {
                        // Code 3 on plus-y: -3 or 13 becomes 13; anything else, such as a -6, is
                        // replaced by 3.
                        if (bc[1] == -3 || bc[1] == 13)
                        {
                            bc[1] = 13;
                        }
                        else
                        {
                            bc[1] = 3;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 4)
                    {
                        if (bc[1] == -4 || bc[1] == 14)
                        {
                            bc[1] = 14;
                        }
                        else
                        {
                            bc[1] = 4;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 5)
                    {
                        if (bc[1] == -5 || bc[1] == 15)
                        {
                            bc[1] = 15;
                        }
                        else
                        {
                            bc[1] = 5;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 6)
                    {
                        // Codes 6 to 10 on the plus-y side always write msd[1] and ag[1]. bc[1]
                        // becomes 10+k, keeps a 2–5 code, or becomes +k.
                        if (bc[1] == -6 || bc[1] == 16)
                        {
                            bc[1] = 16;
                            // ag[1] uses the normal's y component: 0.5 gives 6000, and a component
                            // of 0 gives 0.
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            // This uses the same 1-based position as on x: the surface at j = 0 is
                            // stored as 1.
                            msd[1] = j + 1;
                        }
                        else if (bc[1] == 2 || bc[1] == -2 || bc[1] == 12 ||
                            bc[1] == 3 || bc[1] == -3 || bc[1] == 13 ||
                            bc[1] == 4 || bc[1] == -4 || bc[1] == 14 ||
                            bc[1] == 5 || bc[1] == -5 || bc[1] == 15)
                        {
                            // A 2–5 code in bc[1] is kept, while msd[1] and ag[1] move to this
                            // surface.
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                        else
                        {
                            // For example, a bc[1] = -9 from the minus pass becomes 6.
                            bc[1] = 6;
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 7)
                    {
                        if (bc[1] == -7 || bc[1] == 17)
                        {
                            // Code 7 on the y axis: -7 or 17 becomes 17, and this surface's angle
                            // is stored.
                            bc[1] = 17;
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                        else if (bc[1] == 2 || bc[1] == -2 || bc[1] == 12 ||
                            bc[1] == 3 || bc[1] == -3 || bc[1] == 13 ||
                            bc[1] == 4 || bc[1] == -4 || bc[1] == 14 ||
                            bc[1] == 5 || bc[1] == -5 || bc[1] == 15)
                        {
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;

                        }
                        else
                        {
                            bc[1] = 7;
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 8)
                    {
                        // Code 8 on plus-y: -8 or 18 becomes 18.
                        if (bc[1] == -8 || bc[1] == 18)
                        {
                            bc[1] = 18;
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                        else if (bc[1] == 2 || bc[1] == -2 || bc[1] == 12 ||
                            bc[1] == 3 || bc[1] == -3 || bc[1] == 13 ||
                            bc[1] == 4 || bc[1] == -4 || bc[1] == 14 ||
                            bc[1] == 5 || bc[1] == -5 || bc[1] == 15)
                        {
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;

                        }
                        else
                        {
                            bc[1] = 8;
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 9)
                    {
                        // Code 9 on plus-y follows the same pattern, with 19 as the combined
                        // value.
                        if (bc[1] == -9 || bc[1] == 19)
                        {
                            bc[1] = 19;
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                        else if (bc[1] == 2 || bc[1] == -2 || bc[1] == 12 ||
                            bc[1] == 3 || bc[1] == -3 || bc[1] == 13 ||
                            bc[1] == 4 || bc[1] == -4 || bc[1] == 14 ||
                            bc[1] == 5 || bc[1] == -5 || bc[1] == 15)
                        {
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;

                        }
                        else
                        {
                            bc[1] = 9;
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 10)
                    {
                        // Code 10 on plus-y: -10 or 20 becomes 20; a 2–5 code is kept; anything
                        // else becomes 10.
                        if (bc[1] == -10 || bc[1] == 20)
                        {
                            bc[1] = 20;
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                        else if (bc[1] == 2 || bc[1] == -2 || bc[1] == 12 ||
                            bc[1] == 3 || bc[1] == -3 || bc[1] == 13 ||
                            bc[1] == 4 || bc[1] == -4 || bc[1] == 14 ||
                            bc[1] == 5 || bc[1] == -5 || bc[1] == 15)
                        {
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;

                        }
                        else
                        {
                            bc[1] = 10;
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                    }
                }
                else if (f == 5)
                {
                    //TFSF面の上にある場合

                    if (surfList.SelectRecSurf(j).boundCon == 6)
                    {
                        // For f == 5 on plus-y, msd[1] and ag[1] are written only when bc[1] holds
                        // no 2–5 code, and bc[1] itself stays as it is.
                        if (bc[1] != 2 && bc[1] != -2 && bc[1] != 12 &&
                           bc[1] != 3 && bc[1] != -3 && bc[1] != 13 &&
                           bc[1] != 4 && bc[1] != -4 && bc[1] != 14 &&
                           bc[1] != 5 && bc[1] != -5 && bc[1] != 15)
                        {
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;

                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 7)
                    {
                        if (bc[1] != 2 && bc[1] != -2 && bc[1] != 12 &&
                           bc[1] != 3 && bc[1] != -3 && bc[1] != 13 &&
                           bc[1] != 4 && bc[1] != -4 && bc[1] != 14 &&
                           bc[1] != 5 && bc[1] != -5 && bc[1] != 15)
                        {
                            // Code 7 with f == 5: a bc[1] of 0 stays 0, but this surface's angle
                            // and position are recorded.
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 8)
                    {
                        if (bc[1] != 2 && bc[1] != -2 && bc[1] != 12 &&
                           bc[1] != 3 && bc[1] != -3 && bc[1] != 13 &&
                           bc[1] != 4 && bc[1] != -4 && bc[1] != 14 &&
                           bc[1] != 5 && bc[1] != -5 && bc[1] != 15)
                        {
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 9)
                    {
                        if (bc[1] != 2 && bc[1] != -2 && bc[1] != 12 &&
                           bc[1] != 3 && bc[1] != -3 && bc[1] != 13 &&
                           bc[1] != 4 && bc[1] != -4 && bc[1] != 14 &&
                           bc[1] != 5 && bc[1] != -5 && bc[1] != 15)
                        {
                            // Code 9 with f == 5: a later list entry can overwrite the msd[1] and
                            // ag[1] that an earlier surface set.
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;

                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 10)
                    {
                        if (bc[1] != 2 && bc[1] != -2 && bc[1] != 12 &&
                           bc[1] != 3 && bc[1] != -3 && bc[1] != 13 &&
                           bc[1] != 4 && bc[1] != -4 && bc[1] != 14 &&
                           bc[1] != 5 && bc[1] != -5 && bc[1] != 15)
                        {
                            // Code 10 with f == 5 takes the normal's y component, as the crossing
                            // case does.
                            ag[1] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.y) / Math.PI * 36000d);
                            msd[1] = j + 1;
                        }
                    }
                }
            }
            // The z passes start from pt's x and y, so every earlier probe shift is undone before
            // z moves.
            StartPoint.x = pt.x;
            StartPoint.y = pt.y;
            // Minus-z probe at pt.z - dz; the results fill index 2.
            StartPoint.z = pt.z - dz;
            for (int j = 0; j < surfList.Count; j++)
            {
                f = surfList.SelectRecSurf(j).penetrate(pt, StartPoint);
                if (f != 0 && f != 1 && f != 5)
                {
                    //TFSFの面とぶつかる場合
                    //例２
                    //z                    z
                    //│                  ／
                    //────x            ／────x 
                    //│                │
                    //y                y
                    if (surfList.SelectRecSurf(j).boundCon == 2)
                    {
                        // Minus-z codes 2 to 5: for example, 0 becomes -2, and 2 or 12 becomes 12.
                        if (bc[2] == 2 || bc[2] == 12)
                        {
                            bc[2] = 12;
                        }
                        else
                        {
                            bc[2] = -2;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 3)
                    {
                        if (bc[2] == 3 || bc[2] == 13)
                        {
                            bc[2] = 13;
                        }
                        else
                        {
                            bc[2] = -3;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 4)
                    {
                        if (bc[2] == 4 || bc[2] == 14)
                        {
                            bc[2] = 14;
                        }
                        else
                        {
                            bc[2] = -4;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 5)
                    {
                        // Code 5 on minus-z replaces any earlier value other than 5 or 15 with -5.
                        if (bc[2] == 5 || bc[2] == 15)
                        {
                            bc[2] = 15;
                        }
                        else
                        {
                            bc[2] = -5;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 6)
                    {
                        // Minus-z codes 6 to 10 write bc[2] only, and only when no 2–5 code is
                        // already there.
                        if (bc[2] == 6 || bc[2] == 16)
                        {
                            bc[2] = 16;
                        }
                        else if (bc[2] != 2 && bc[2] != -2 && bc[2] != 12 &&
                            bc[2] != 3 && bc[2] != -3 && bc[2] != 13 &&
                            bc[2] != 4 && bc[2] != -4 && bc[2] != 14 &&
                            bc[2] != 5 && bc[2] != -5 && bc[2] != 15)
                        {
                            // For example, a bc[2] = -10 from an earlier surface becomes -6, while
                            // a 13 would be left in place.
                            bc[2] = -6;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 7)
                    {
                        if (bc[2] == 7 || bc[2] == 17)
                        {
                            bc[2] = 17;
                        }
                        else if (bc[2] != 2 && bc[2] != -2 && bc[2] != 12 &&
                            bc[2] != 3 && bc[2] != -3 && bc[2] != 13 &&
                            bc[2] != 4 && bc[2] != -4 && bc[2] != 14 &&
                            bc[2] != 5 && bc[2] != -5 && bc[2] != 15)
                        {
                            bc[2] = -7;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 8)
                    {
                        if (bc[2] == 8 || bc[2] == 18)
                        {
                            bc[2] = 18;
                        }
                        else if (bc[2] != 2 && bc[2] != -2 && bc[2] != 12 &&
                            bc[2] != 3 && bc[2] != -3 && bc[2] != 13 &&
                            bc[2] != 4 && bc[2] != -4 && bc[2] != 14 &&
                            bc[2] != 5 && bc[2] != -5 && bc[2] != 15)
                        {
                            // Code 8 on minus-z: a 0 becomes -8.
                            bc[2] = -8;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 9)
                    {
                        if (bc[2] == 9 || bc[2] == 19)
                        {
                            bc[2] = 19;
                        }
                        else if (bc[2] != 2 && bc[2] != -2 && bc[2] != 12 &&
                            bc[2] != 3 && bc[2] != -3 && bc[2] != 13 &&
                            bc[2] != 4 && bc[2] != -4 && bc[2] != 14 &&
                            bc[2] != 5 && bc[2] != -5 && bc[2] != 15)
                        {
                            bc[2] = -9;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 10)
                    {
                        if (bc[2] == 10 || bc[2] == 20)
                        {
                            bc[2] = 20;
                        }
                        else if (bc[2] != 2 && bc[2] != -2 && bc[2] != 12 &&
                            bc[2] != 3 && bc[2] != -3 && bc[2] != 13 &&
                            bc[2] != 4 && bc[2] != -4 && bc[2] != 14 &&
                            bc[2] != 5 && bc[2] != -5 && bc[2] != 15)
                        {
                            // Code 10 on minus-z gives -10 unless a 2–5 code blocks it.
                            bc[2] = -10;
                        }
                    }
                }
            }

            StartPoint.x = pt.x;
            StartPoint.y = pt.y;
            StartPoint.z = pt.z;
            // Plus-z probe at pt.z + dz. This is the last of the six passes and the only one that
            // can combine a minus-z code into a value from 12 to 20.
            StartPoint.z = pt.z + dz;
            for (int j = 0; j < surfList.Count; j++)
            {
                f = surfList.SelectRecSurf(j).penetrate(pt, StartPoint);
                if (f != 0 && f != 1 && f != 5)
                {
                    //TFSFの面とぶつかる場合
                    //例２
                    //z                    z
                    //│                  ／
                    //────x            ／────x 
                    //│                │
                    //y                y
                    if (surfList.SelectRecSurf(j).boundCon == 2)
                    {
                        // Plus-z codes 2 to 5: -2 or 12 becomes 12, and a -7 left by the minus
                        // pass is replaced by 2.
                        if (bc[2] == -2 || bc[2] == 12)
                        {
                            bc[2] = 12;
                        }
                        else
                        {
                            bc[2] = 2;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 3)
                    {
                        if (bc[2] == -3 || bc[2] == 13)
                        {
                            bc[2] = 13;
                        }
                        else
                        {
                            bc[2] = 3;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 4)
                    {
                        if (bc[2] == -4 || bc[2] == 14)
                        {
                            bc[2] = 14;
                        }
                        else
                        {
                            bc[2] = 4;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 5)
                    {
                        if (bc[2] == -5 || bc[2] == 15)
                        {
                            bc[2] = 15;
                        }
                        else
                        {
                            bc[2] = 5;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 6)
                    {
                        // Plus-z codes 6 to 10 have the same three outcomes as on x and y, and all
                        // of them write msd[2] and ag[2].
                        if (bc[2] == -6 || bc[2] == 16)
                        {
                            bc[2] = 16;
                            // ag[2] comes from the normal's z component; a component of -1 gives
                            // -18000.
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                        else if (bc[2] == 2 || bc[2] == -2 || bc[2] == 12 ||
                            bc[2] == 3 || bc[2] == -3 || bc[2] == 13 ||
                            bc[2] == 4 || bc[2] == -4 || bc[2] == 14 ||
                            bc[2] == 5 || bc[2] == -5 || bc[2] == 15)
                        {
                            // bc[2] keeps its 2–5 code, while msd[2] and ag[2] take this code-6
                            // surface.
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                        else
                        {
                            // For example, a -7 from the minus-z pass becomes 6, and this
                            // surface's angle replaces any earlier one.
                            bc[2] = 6;
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 7)
                    {
                        if (bc[2] == -7 || bc[2] == 17)
                        {
                            // Code 7: a -7 from below and a crossing above give 17.
                            bc[2] = 17;
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                        else if (bc[2] == 2 || bc[2] == -2 || bc[2] == 12 ||
                            bc[2] == 3 || bc[2] == -3 || bc[2] == 13 ||
                            bc[2] == 4 || bc[2] == -4 || bc[2] == 14 ||
                            bc[2] == 5 || bc[2] == -5 || bc[2] == 15)
                        {
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                        else
                        {
                            bc[2] = 7;
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 8)
                    {
                        if (bc[2] == -8 || bc[2] == 18)
                        {
                            // Code 8 example: a surface at j = 2 gives msd[2] = 3 when it sets the
                            // combined value 18.
                            bc[2] = 18;
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                        else if (bc[2] == 2 || bc[2] == -2 || bc[2] == 12 ||
                            bc[2] == 3 || bc[2] == -3 || bc[2] == 13 ||
                            bc[2] == 4 || bc[2] == -4 || bc[2] == 14 ||
                            bc[2] == 5 || bc[2] == -5 || bc[2] == 15)
                        {
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                        else
                        {
                            bc[2] = 8;
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 9)
                    {
                        if (bc[2] == -9 || bc[2] == 19)
                        {
                            // Code 9 combines into 19 when the minus pass left -9.
                            bc[2] = 19;
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;

                        }
                        else if (bc[2] == 2 || bc[2] == -2 || bc[2] == 12 ||
                            bc[2] == 3 || bc[2] == -3 || bc[2] == 13 ||
                            bc[2] == 4 || bc[2] == -4 || bc[2] == 14 ||
                            bc[2] == 5 || bc[2] == -5 || bc[2] == 15)
                        {
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                        else
                        {
                            bc[2] = 9;
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 10)
                    {
                        if (bc[2] == -10 || bc[2] == 20)
                        {
                            // Code 10 combines into 20; like every plus-side 6–10 branch, it also
                            // stores the angle and position.
                            bc[2] = 20;
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;

                        }
                        else if (bc[2] == 2 || bc[2] == -2 || bc[2] == 12 ||
                            bc[2] == 3 || bc[2] == -3 || bc[2] == 13 ||
                            bc[2] == 4 || bc[2] == -4 || bc[2] == 14 ||
                            bc[2] == 5 || bc[2] == -5 || bc[2] == 15)
                        {
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                        else
                        {
                            bc[2] = 10;
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                    }
                }
                else if (f == 5)
                {
                    //TFSF面の上にある場合

                    if (surfList.SelectRecSurf(j).boundCon == 6)
                    {
                        // For f == 5 on plus-z, only msd[2] and ag[2] can change, and not at all
                        // when bc[2] holds a 2–5 code.
                        if (bc[2] != 2 && bc[2] != -2 && bc[2] != 12 &&
                           bc[2] != 3 && bc[2] != -3 && bc[2] != 13 &&
                           bc[2] != 4 && bc[2] != -4 && bc[2] != 14 &&
                           bc[2] != 5 && bc[2] != -5 && bc[2] != 15)
                        {
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;

                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 7)
                    {
                        if (bc[2] != 2 && bc[2] != -2 && bc[2] != 12 &&
                           bc[2] != 3 && bc[2] != -3 && bc[2] != 13 &&
                           bc[2] != 4 && bc[2] != -4 && bc[2] != 14 &&
                           bc[2] != 5 && bc[2] != -5 && bc[2] != 15)
                        {
                            // Code 7 with f == 5 records the angle from the z component without
                            // touching bc[2].
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 8)
                    {
                        if (bc[2] != 2 && bc[2] != -2 && bc[2] != 12 &&
                           bc[2] != 3 && bc[2] != -3 && bc[2] != 13 &&
                           bc[2] != 4 && bc[2] != -4 && bc[2] != 14 &&
                           bc[2] != 5 && bc[2] != -5 && bc[2] != 15)
                        {
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 9)
                    {
                        if (bc[2] != 2 && bc[2] != -2 && bc[2] != 12 &&
                           bc[2] != 3 && bc[2] != -3 && bc[2] != 13 &&
                           bc[2] != 4 && bc[2] != -4 && bc[2] != 14 &&
                           bc[2] != 5 && bc[2] != -5 && bc[2] != 15)
                        {
                            // Code 9 with f == 5 can replace msd[2] and ag[2] that an earlier
                            // surface in this pass set.
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;

                        }
                    }
                    else if (surfList.SelectRecSurf(j).boundCon == 10)
                    {
                        if (bc[2] != 2 && bc[2] != -2 && bc[2] != 12 &&
                           bc[2] != 3 && bc[2] != -3 && bc[2] != 13 &&
                           bc[2] != 4 && bc[2] != -4 && bc[2] != 14 &&
                           bc[2] != 5 && bc[2] != -5 && bc[2] != 15)
                        {
                            // Code 10 with f == 5 is the last case checked before the walk moves
                            // to the next surface.
                            ag[2] = (int)(Math.Asin(surfList.SelectRecSurf(j).norm.Unit.z) / Math.PI * 36000d);
                            msd[2] = j + 1;
                        }
                    }
                }
            }
            // The probe's z goes back to pt.z, the last of the per-axis restores.
            StartPoint.z = pt.z;
        }
    }
}
