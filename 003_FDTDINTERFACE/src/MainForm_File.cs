/*
 * Writes the current grid model to disk as a binary cell file with the extension .fds, plus a
 * readable text file ending in _checkSURF.txt that lists the same values. shapeOutput walks every
 * cell of the full 3D grid, or of one plane when the 2D option is set. For each cell it turns the
 * indexes into a coordinate through the x, y and z grid lists, asks judgeInOutMat for the material
 * values and judgeBoundary for the boundary, spacing and axial values, and appends them as 16-bit
 * integers. DoEvents calls keep the window responsive during the write, and polling of IsAborting
 * lets the loops stop early. Progress is shown on the progress bar, a percentage label and the
 * window title.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace FDTD_INTERFACE
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Builds both output names from filename, then writes one fixed-size record per cell in
        /// loop order, with the innermost index changing fastest. A 3D record is 14 shorts (28
        /// bytes): material index, material type, then x, y and z of the player, boundary, msl and
        /// axial-spacing vectors. A 2D record is 10 shorts (20 bytes) and holds only the two
        /// in-plane components of each vector. No header or cell count is written, so the record
        /// count follows only from ix, jx and kx: ix = jx = kx = 20 gives 9261 records, 259,308
        /// bytes.
        /// </summary>
        private void shapeOutput(string filename)
        {
            // Grid index of the cut plane along y in the XZ case; m and l play the same role for x
            // and z in the other two planes.
            int n;
            // Each vector is filled per cell through out parameters; components 0, 1 and 2 are x,
            // y and z, as the check-file labels show.
            int[] playerVec = new int[3];
            int[] boundaryVec = new int[3];
            int[] mslVec = new int[3];
            int[] axialspacingVec = new int[3];
            // A string produced by judgeInOutMat and only passed on to judgeBoundary, so the
            // boundary evaluation uses the material type found for the same point.
            String mtypOut;

            //fdsのファイル名を出力
            //拡張子.fdsをつける．
            int dotPos1 = filename.LastIndexOf('.');
            // The extension after the last dot is replaced, so model.vaf becomes model.fds. A name
            // with no dot makes LastIndexOf return -1 and Substring throw here, before the try
            // block and before any control is locked.
            String fdsName = filename.Substring(0, dotPos1) + ".fds";

            int dotPos2 = fdsName.LastIndexOf('.');
            // The last dot in fdsName is always the one just added, so this strips .fds again and
            // yields model_checkSURF.txt beside model.fds.
            String checkFileName = fdsName.Substring(0, dotPos2) + "_checkSURF.txt";

            // The outer try covers setup, file creation and the cleanup after the write. Failures
            // inside the cell loops are caught by the inner try further down, so the error number
            // in each message box tells which stage failed.
            try
            {
                double px = 0, py = 0, pz = 0;
                double pminX = surfList.pminX;
                double pminY = surfList.pminY;
                double pminZ = surfList.pminZ;

                int matIndex = 0;  //材料のインデックス値格納
                int mtyp = 1;    //材料属性のインデックス値格納

                // outNum is used only in the text lines of the check file, never in the binary
                // records.
                String outNum = "";//メディア名を格納

                // This locks the UI for the whole write. The finally block at the end unlocks the
                // same controls, also after an exception.
                IsCalculating = true;
                // The calc commands are turned off so the DoEvents pumps below cannot start a
                // second write. The exit commands are turned on so they can be used while the
                // loops run.
                this.calcMenu.Enabled = false;
                this.calcToolButton.Enabled = false;
                this.calcExitMenu.Enabled = true;
                this.calcExitToolButton.Enabled = true;
                allControlDisabled(false);
                // This text stays until the end of the method, where it is replaced by the
                // completed or aborted message.
                statusLabel.Text = "Writing fds file";

                // Number of cells the chosen mode will write, used only to space the progress
                // updates. Each axis contributes its size plus one because the loops run from 0 to
                // ix, jx or kx inclusive.
                int nd = 0;

                // In 2D mode only the two axes of the selected plane count. If no plane button is
                // checked, nd stays 0, and none of the plane loops below runs either.
                if (calc2dCheckBox.Checked == true)
                {
                    // These are independent ifs, like the write branches below, so with several
                    // buttons checked nd holds the count of the last checked plane.
                    if (surfXZ2dRadioButton.Checked == true)
                    {
                        // XZ plane: for example, ix = 49 and kx = 99 give 50 × 100 = 5000 cells.
                        nd = (ix + 1) * (kx + 1);
                    }
                    if (surfYZ2dRadioButton.Checked == true)
                    {
                        // YZ plane: y and z sizes.
                        nd = (jx + 1) * (kx + 1);
                    }
                    if (surfXY2dRadioButton.Checked == true)
                    {
                        // XY plane: x and y sizes.
                        nd = (ix + 1) * (jx + 1);
                    }
                }
                else
                {
                    // Full grid: for example, ix = jx = kx = 20 gives 21³ = 9261 cells.
                    nd = (ix + 1) * (jx + 1) * (kx + 1);
                }

                // Number of cells between progress ticks, chosen to give about 100 ticks for the
                // 0–100 bar. Below 100 cells it stays 1, so every cell ticks, and the bar reaches
                // Maximum early, where Increment holds it.
                int mod = 1;
                if (nd >= 100)
                {
                    // Rounded rather than truncated: nd = 9261 gives 92.61 and mod = 93, so ticks
                    // fall at cells 0, 93, 186 … 9207, 100 in all. nd = 5000 gives mod = 50.
                    mod = (int)Math.Round(nd / 100d);
                }

                // Receives the remainder from Math.DivRem. A remainder of 0 marks a cell where
                // progress is updated or messages are pumped.
                int amari = 0;

                // The bar is reset before any file is opened, so a previous run's value does not
                // carry into this run's percentage.
                progressBar.Minimum = 0;
                progressBar.Maximum = 100;
                progressBar.Value = 0;
                progressPercent.Text = "0 %";

                // FileMode.Create truncates an existing file of the same name, so a write that
                // stops early leaves a shorter file in place of the old one.
                using (FileStream fs1 = new FileStream(fdsName, FileMode.Create, FileAccess.Write))
                {
                    // BinaryWriter writes each short as two little-endian bytes, with nothing
                    // between records.
                    using (BinaryWriter bw = new BinaryWriter(fs1))
                    {
                        // The check file is always created, even with the check box off; if the
                        // box is unchecked it is deleted after the streams are closed.
                        using (FileStream fs2 = new FileStream(checkFileName, FileMode.Create, FileAccess.Write))
                        {
                            // Encoding.Default writes with the system's default ANSI code page on
                            // .NET Framework, not UTF-8.
                            using (StreamWriter sw = new StreamWriter(fs2, System.Text.Encoding.Default))
                            {
                                // This inner try covers the cell loops, including the parsing of
                                // the plane position text, and its handlers show errors 36 to 39.
                                // After a handler runs, execution leaves the using blocks normally
                                // and continues with the cleanup below.
                                try
                                {
                                    // The three plane branches are separate if statements, not
                                    // else-if, so every checked plane button would append its own
                                    // plane to the same file, in XZ, YZ, XY order.
                                    if (calc2dCheckBox.Checked == true)
                                    {
                                        // XZ plane at a fixed y: the outer loop walks x and the
                                        // inner loop walks z, so z changes fastest in the file.
                                        if (surfXZ2dRadioButton.Checked == true)
                                        {
                                            // Starts at 1, so if unitLength is none of 0, 1 or 2
                                            // the plane falls back to grid point n - 1 = 0.
                                            n = 1;
                                            // The position in Surf2dTextBox is converted to meters
                                            // before the y grid is searched; 250 with unitLength 1
                                            // gives 0.25. double.Parse uses the current culture,
                                            // and text it cannot read throws FormatException,
                                            // which is caught below as error 37.
                                            if (unitLength == 0)//micro meter
                                            {
                                                n = yGridList.searchIndex(double.Parse(Surf2dTextBox.Text) / 1000000); //（Y方向のインデックスをn にセット）
                                            }
                                            else if (unitLength == 1)//mili meter
                                            {
                                                n = yGridList.searchIndex(double.Parse(Surf2dTextBox.Text) / 1000); //（Y方向のインデックスをn にセット）
                                            }
                                            else if (unitLength == 2)//meter
                                            {
                                                n = yGridList.searchIndex(double.Parse(Surf2dTextBox.Text)); //（Y方向のインデックスをn にセット）
                                            }

                                            //i方向（2d描画ならy方向, x方向で出力）
                                            for (int i = 0; i <= ix; i++)
                                            {
                                                // Both loops check the abort flag because a break
                                                // leaves only the loop it is in. After the inner
                                                // loop breaks, this outer check ends the plane.
                                                if (IsAborting == true)
                                                {
                                                    break;
                                                }

                                                //k方向（2d描画ならz方向, y方向で出力）
                                                for (int k = 0; k <= kx; k++)
                                                {
                                                    if (IsAborting == true)
                                                    {
                                                        break;
                                                    }
                                                    // Index 0 stands for a point one first-cell width
                                                    // before the first x grid point, and index i > 0
                                                    // uses grid point i - 1. If searchPoint gives 0, 1
                                                    // and 2 mm for indexes 0, 1 and 2 and the first
                                                    // delta is 1 mm, then i = 0, 1, 2, 3 give −1, 0, 1
                                                    // and 2 mm.
                                                    if (i == 0)
                                                    {
                                                        px = xGridList.searchPoint(i) - xGridList.SelectGridConf(0).delta;
                                                    }
                                                    else
                                                    {
                                                        px = xGridList.searchPoint(i - 1);
                                                    }
                                                    // The y coordinate is the same for the whole plane:
                                                    // grid point n - 1, using the same shift by one as
                                                    // the loop indexes.
                                                    py = yGridList.searchPoint(n - 1);//（y座標格納）
                                                    // z follows the same rule as x: index 0 lies one
                                                    // first-cell width below the first z point.
                                                    if (k == 0)
                                                    {
                                                        pz = zGridList.searchPoint(k) - zGridList.SelectGridConf(0).delta;
                                                    }
                                                    else
                                                    {
                                                        pz = zGridList.searchPoint(k - 1);
                                                    }

                                                    // p is passed to both judge calls, and its x, y and
                                                    // z also feed the width lookups.
                                                    Point3D p = new Point3D(px, py, pz);   //仮のポイント作成

                                                    //プレイヤ判定
                                                    judgeInOutMat(p, out outNum, out mtypOut, out matIndex, out mtyp, out playerVec);

                                                    boundaryVec[0] = -1;
                                                    boundaryVec[1] = -1;
                                                    boundaryVec[2] = -1;

                                                    //境界判定
                                                    if (i == 0 || k == 0)
                                                    {
                                                        // When either in-plane index is 0, both the x and z
                                                        // widths come from the first grid configuration,
                                                        // even if only one of the two indexes is 0. The y
                                                        // width is looked up at the plane's coordinate.
                                                        judgeBoundary(p, xGridList.SelectGridConf(0).delta, yGridList.searchDelta(p.y),
                                                            zGridList.SelectGridConf(0).delta, mtypOut, out boundaryVec, out mslVec, out axialspacingVec);
                                                    }
                                                    else
                                                    {
                                                        // Every other cell looks up each width with
                                                        // searchDelta at the point's own coordinate.
                                                        judgeBoundary(p, xGridList.searchDelta(p.x), yGridList.searchDelta(p.y), zGridList.searchDelta(p.z),
                                                            mtypOut, out boundaryVec, out mslVec, out axialspacingVec);
                                                    }

                                                    // Cells with material index 0 carry no boundary
                                                    // codes: all three components are forced to 0 after
                                                    // judgeBoundary, replacing what it returned.
                                                    if (matIndex == 0)
                                                    {
                                                        for (int x = 0; x < 3; x++)
                                                        {
                                                            boundaryVec[x] = 0;
                                                        }
                                                    }

                                                    // One text line per cell, in the same order as the
                                                    // binary records, so line N of the check file
                                                    // describes record N of the .fds file.
                                                    if (checkFileCheckBox.Checked == true)
                                                    {
                                                        sw.WriteLine("i=" + i + " : k=" + k + " : " + outNum + " : mi=" + matIndex +
                                                            " : pi=" + mtyp + " : pl(x)=" + playerVec[0] +
                                                             " : pl(z)=" + playerVec[2]
                                                             + " : bc(x)=" + boundaryVec[0] + " : bc(z)=" + boundaryVec[2]
                                                             + " : msd(x)=" + mslVec[0] + " : msd(z)=" + mslVec[2]
                                                             + " : ag(x)=" + axialspacingVec[0] +
                                                              " : ag(z)=" + axialspacingVec[2]);
                                                    }

                                                    // Each int is cast to short, which in the default
                                                    // unchecked context keeps only the low 16 bits.
                                                    // Values outside −32768 to 32767 wrap, so 40000 is
                                                    // stored as −25536.
                                                    bw.Write((short)matIndex);
                                                    bw.Write((short)mtyp);

                                                    // Only components 0 and 2 (x and z) are written for
                                                    // the XZ plane; the y components returned by the
                                                    // judge calls are dropped.
                                                    bw.Write((short)playerVec[0]);
                                                    bw.Write((short)playerVec[2]);

                                                    bw.Write((short)boundaryVec[0]);
                                                    bw.Write((short)boundaryVec[2]);

                                                    bw.Write((short)mslVec[0]);
                                                    bw.Write((short)mslVec[2]);

                                                    bw.Write((short)axialspacingVec[0]);
                                                    bw.Write((short)axialspacingVec[2]);

                                                    // i * (kx + 1) + k is the cell's position in write
                                                    // order, so ticks follow cells written. With kx =
                                                    // 99, the cell i = 2, k = 5 is number 205.
                                                    Math.DivRem(i * (kx + 1) + k, mod, out amari);
                                                    if (amari == 0)
                                                    {
                                                        // The abort flag is checked again just before
                                                        // messages are pumped. The break leaves only the k
                                                        // loop, and the i loop's own check stops the rest.
                                                        if (IsAborting == true)
                                                        {
                                                            break;
                                                        }

                                                        // The label shows Value / Maximum × 100 − 1, so the
                                                        // first tick at cell 0 shows 0 % and the label stays
                                                        // one point behind the bar.
                                                        progressBar.Increment(1);
                                                        progressPercent.Text = string.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
                                                        // The window title repeats the percentage, with the
                                                        // current file name appended when one is set.
                                                        if (currentFileNameTrim == "")
                                                        {
                                                            this.Text = string.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1) + " VA-FDTD INTERFACE";
                                                        }
                                                        else
                                                        {
                                                            this.Text = string.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1) + " VA-FDTD INTERFACE" + " - " + currentFileNameTrim;
                                                        }
                                                        // DoEvents lets the form repaint and handle input,
                                                        // such as the exit commands enabled above, while
                                                        // this long loop runs on the UI thread.
                                                        System.Windows.Forms.Application.DoEvents();
                                                    }

                                                    // An extra pump every 50 cells keeps the window
                                                    // responsive when mod is large; with mod = 93, cells
                                                    // 0, 50, 93, 100 and so on all pump.
                                                    Math.DivRem(i * (kx + 1) + k, 50, out amari);
                                                    if (amari == 0)
                                                    {
                                                        System.Windows.Forms.Application.DoEvents();
                                                    }
                                                }
                                            }
                                        }
                                        // YZ plane: the outer variable i runs over y (0 to jx) and
                                        // k runs over z, which is why the check file labels i as
                                        // j.
                                        if (surfYZ2dRadioButton.Checked == true)
                                        {
                                            // Grid index of the plane along x. It starts at 1 for
                                            // the same fallback as n.
                                            int m = 1;
                                            if (unitLength == 0)//micro meter
                                            {
                                                m = xGridList.searchIndex(double.Parse(Surf2dTextBox.Text) / 1000000); //（X方向のインデックスをm にセット）
                                            }
                                            else if (unitLength == 1)//mili meter
                                            {
                                                m = xGridList.searchIndex(double.Parse(Surf2dTextBox.Text) / 1000); //（X方向のインデックスをm にセット）
                                            }
                                            else if (unitLength == 2)//meter
                                            {
                                                m = xGridList.searchIndex(double.Parse(Surf2dTextBox.Text)); //（X方向のインデックスをm にセット）
                                            }

                                            //i方向（2d描画ならy方向, x方向で出力）
                                            for (int i = 0; i <= jx; i++)
                                            {
                                                if (IsAborting == true)
                                                {
                                                    break;
                                                }

                                                //k方向（2d描画ならz方向, y方向で出力）
                                                for (int k = 0; k <= kx; k++)
                                                {
                                                    if (IsAborting == true)
                                                    {
                                                        break;
                                                    }
                                                    // x is the same for the whole plane at grid point m
                                                    // - 1; y and z use the same index-0 shift as in the
                                                    // XZ case.
                                                    px = xGridList.searchPoint(m - 1);
                                                    if (i == 0)
                                                    {
                                                        py = yGridList.searchPoint(i) - yGridList.SelectGridConf(0).delta;
                                                    }
                                                    else
                                                    {
                                                        py = yGridList.searchPoint(i - 1);
                                                    }
                                                    if (k == 0)
                                                    {
                                                        pz = zGridList.searchPoint(k) - zGridList.SelectGridConf(0).delta;
                                                    }
                                                    else
                                                    {
                                                        pz = zGridList.searchPoint(k - 1);
                                                    }

                                                    Point3D p = new Point3D(px, py, pz);   //仮のポイント作成

                                                    //プレイヤ判定
                                                    judgeInOutMat(p, out outNum, out mtypOut, out matIndex, out mtyp, out playerVec); //（返り値：材料属性(outNumにメッシュ属性名格納)，材料のインデックス値格納，材料属性のインデックス値格納，分割数のインデックス値格納）

                                                    boundaryVec[0] = -1;
                                                    boundaryVec[1] = -1;
                                                    boundaryVec[2] = -1;

                                                    //境界判定
                                                    if (i == 0 || k == 0)
                                                    {
                                                        // Here the x width is looked up at the plane, and
                                                        // the y and z widths come from the first grid
                                                        // configurations whenever either in-plane index is
                                                        // 0.
                                                        judgeBoundary(p, xGridList.searchDelta(p.x), yGridList.SelectGridConf(0).delta,
                                                            zGridList.SelectGridConf(0).delta, mtypOut, out boundaryVec, out mslVec, out axialspacingVec);
                                                    }
                                                    else
                                                    {
                                                        judgeBoundary(p, xGridList.searchDelta(p.x), yGridList.searchDelta(p.y), zGridList.searchDelta(p.z),
                                                             mtypOut, out boundaryVec, out mslVec, out axialspacingVec);
                                                    }

                                                    if (matIndex == 0)
                                                    {
                                                        for (int x = 0; x < 3; x++)
                                                        {
                                                            boundaryVec[x] = 0;
                                                        }
                                                    }

                                                    // YZ text line: index labels j and k, then the y and
                                                    // z components of each vector.
                                                    if (checkFileCheckBox.Checked == true)
                                                    {
                                                        sw.WriteLine("j=" + i + " : k=" + k + " : " + outNum + " : mi=" + matIndex
                                                                + " : pi=" + mtyp +
                                                                " : pl(y)=" + playerVec[1] +
                                                                 " : pl(z)=" + playerVec[2]
                                                                 + " : bc(y)=" + boundaryVec[1] + " : bc(z)=" + boundaryVec[2]
                                                                 + " : msd(y)=" + mslVec[1] + " : msd(z)=" + mslVec[2]
                                                                 + " : ag(y)=" + axialspacingVec[1] +
                                                                  " : ag(z)=" + axialspacingVec[2]);
                                                    }

                                                    bw.Write((short)matIndex);
                                                    bw.Write((short)mtyp);

                                                    // Components 1 and 2 (y and z) form the YZ record,
                                                    // after the same two material indexes.
                                                    bw.Write((short)playerVec[1]);
                                                    bw.Write((short)playerVec[2]);

                                                    bw.Write((short)boundaryVec[1]);
                                                    bw.Write((short)boundaryVec[2]);

                                                    bw.Write((short)mslVec[1]);
                                                    bw.Write((short)mslVec[2]);

                                                    bw.Write((short)axialspacingVec[1]);
                                                    bw.Write((short)axialspacingVec[2]);

                                                    // The row length in write order is kx + 1 because k
                                                    // runs over z here as well.
                                                    Math.DivRem(i * (kx + 1) + k, mod, out amari);
                                                    if (amari == 0)
                                                    {
                                                        if (IsAborting == true)
                                                        {
                                                            break;
                                                        }

                                                        progressBar.Increment(1);
                                                        progressPercent.Text = string.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
                                                        if (currentFileNameTrim == "")
                                                        {
                                                            this.Text = string.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1) + " VA-FDTD INTERFACE";
                                                        }
                                                        else
                                                        {
                                                            this.Text = string.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1) + " VA-FDTD INTERFACE" + " - " + currentFileNameTrim;
                                                        }
                                                        System.Windows.Forms.Application.DoEvents();
                                                    }
                                                    Math.DivRem(i * (kx + 1) + k, 50, out amari);
                                                    if (amari == 0)
                                                    {
                                                        System.Windows.Forms.Application.DoEvents();
                                                    }
                                                }
                                            }
                                        }
                                        // XY plane: i runs over x (0 to ix) and k over y (0 to
                                        // jx). Despite its name, k is a y index here, and the
                                        // check file labels it j.
                                        if (surfXY2dRadioButton.Checked == true)
                                        {
                                            // Grid index of the plane along z, with the same
                                            // fallback start of 1.
                                            int l = 1;
                                            if (unitLength == 0)//micro meter
                                            {
                                                l = zGridList.searchIndex(double.Parse(Surf2dTextBox.Text) / 1000000); //（Z方向のインデックスをl にセット）
                                            }
                                            else if (unitLength == 1)//mili meter
                                            {
                                                l = zGridList.searchIndex(double.Parse(Surf2dTextBox.Text) / 1000); //（Z方向のインデックスをl にセット）
                                            }
                                            else if (unitLength == 2)//meter
                                            {
                                                l = zGridList.searchIndex(double.Parse(Surf2dTextBox.Text)); //（Z方向のインデックスをl にセット）
                                            }

                                            //i方向（2d描画ならy方向, x方向で出力）
                                            for (int i = 0; i <= ix; i++)
                                            {
                                                if (IsAborting == true)
                                                {
                                                    break;
                                                }

                                                //k方向（2d描画ならz方向, y方向で出力）
                                                for (int k = 0; k <= jx; k++)
                                                {
                                                    if (IsAborting == true)
                                                    {
                                                        break;
                                                    }
                                                    if (i == 0)
                                                    {
                                                        px = xGridList.searchPoint(i) - xGridList.SelectGridConf(0).delta;
                                                    }
                                                    else
                                                    {
                                                        px = xGridList.searchPoint(i - 1);
                                                    }
                                                    if (k == 0)
                                                    {
                                                        py = yGridList.searchPoint(k) - yGridList.SelectGridConf(0).delta;
                                                    }
                                                    else
                                                    {
                                                        py = yGridList.searchPoint(k - 1);
                                                    }
                                                    // z is the same for the whole plane at grid point l
                                                    // - 1.
                                                    pz = zGridList.searchPoint(l - 1);//（z座標格納）

                                                    Point3D p = new Point3D(px, py, pz);   //仮のポイント作成

                                                    //プレイヤ判定
                                                    judgeInOutMat(p, out outNum, out mtypOut, out matIndex, out mtyp, out playerVec); //（返り値：材料属性(outNumにメッシュ属性名格納)，材料のインデックス値格納，材料属性のインデックス値格納，分割数のインデックス値格納）

                                                    boundaryVec[0] = -1;
                                                    boundaryVec[1] = -1;
                                                    boundaryVec[2] = -1;

                                                    //境界判定
                                                    if (i == 0 || k == 0)
                                                    {
                                                        // In this plane the x and y widths come from the
                                                        // first configurations when either index is 0, and
                                                        // the z width is looked up at the plane.
                                                        judgeBoundary(p, xGridList.SelectGridConf(0).delta, yGridList.SelectGridConf(0).delta,
                                                            zGridList.searchDelta(p.z), mtypOut, out boundaryVec, out mslVec, out axialspacingVec);
                                                    }
                                                    else
                                                    {
                                                        judgeBoundary(p, xGridList.searchDelta(p.x), yGridList.searchDelta(p.y), zGridList.searchDelta(p.z),
                                                             mtypOut, out boundaryVec, out mslVec, out axialspacingVec);
                                                    }

                                                    if (matIndex == 0)
                                                    {
                                                        for (int x = 0; x < 3; x++)
                                                        {
                                                            boundaryVec[x] = 0;
                                                        }
                                                    }

                                                    // XY text line: index labels i and j, then the x and
                                                    // y components of each vector.
                                                    if (checkFileCheckBox.Checked == true)
                                                    {
                                                        sw.WriteLine("i=" + i + " : j=" + k + " : " + outNum + " : mi=" + matIndex
                                                            + " : pi=" + mtyp +
                                                            " : pl(x)=" + playerVec[0] +
                                                            " : pl(y)=" + playerVec[1]
                                                            + " : bc(x)=" + boundaryVec[0] + " : bc(y)=" + boundaryVec[1]
                                                            + " : msd(x)=" + mslVec[0] + " : msd(y)=" + mslVec[1]
                                                            + " : ag(x)=" + axialspacingVec[0] +
                                                              " : ag(y)=" + axialspacingVec[1]);
                                                    }

                                                    bw.Write((short)matIndex);
                                                    bw.Write((short)mtyp);

                                                    // Components 0 and 1 (x and y) form the XY record.
                                                    bw.Write((short)playerVec[0]);
                                                    bw.Write((short)playerVec[1]);

                                                    bw.Write((short)boundaryVec[0]);
                                                    bw.Write((short)boundaryVec[1]);

                                                    bw.Write((short)mslVec[0]);
                                                    bw.Write((short)mslVec[1]);

                                                    bw.Write((short)axialspacingVec[0]);
                                                    bw.Write((short)axialspacingVec[1]);

                                                    // Because k spans the y axis here, the row length in
                                                    // write order is jx + 1.
                                                    Math.DivRem(i * (jx + 1) + k, mod, out amari);
                                                    if (amari == 0)
                                                    {
                                                        if (IsAborting == true)
                                                        {
                                                            break;
                                                        }

                                                        progressBar.Increment(1);
                                                        progressPercent.Text = string.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
                                                        if (currentFileNameTrim == "")
                                                        {
                                                            this.Text = string.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1) + " VA-FDTD INTERFACE";
                                                        }
                                                        else
                                                        {
                                                            this.Text = string.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1) + " VA-FDTD INTERFACE" + " - " + currentFileNameTrim;
                                                        }
                                                        System.Windows.Forms.Application.DoEvents();
                                                    }
                                                    Math.DivRem(i * (jx + 1) + k, 50, out amari);
                                                    if (amari == 0)
                                                    {
                                                        System.Windows.Forms.Application.DoEvents();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //i方向（2d描画ならy方向, x方向で出力）
                                        for (int i = 0; i <= ix; i++)
                                        {
                                            // Full grid: the loops nest x, then y, then z, so z
                                            // changes fastest in the file. Record (i, j, k) is
                                            // number i × (jx + 1) × (kx + 1) + j × (kx + 1) + k.
                                            if (IsAborting == true)
                                            {
                                                break;
                                            }

                                            //j方向（2d描画ならx方向, y方向で出力）
                                            for (int j2 = 0; j2 <= jx; j2++)
                                            {
                                                if (IsAborting == true)
                                                {
                                                    break;
                                                }


                                                //k方向（2d描画ならz方向, y方向で出力）
                                                for (int k = 0; k <= kx; k++)
                                                {
                                                    if (IsAborting == true)
                                                    {
                                                        break;
                                                    }

                                                    // Coordinates use the same index-0 shift on all
                                                    // three axes.
                                                    if (i == 0)
                                                    {
                                                        px = xGridList.searchPoint(i) - xGridList.SelectGridConf(0).delta;
                                                    }
                                                    else
                                                    {
                                                        px = xGridList.searchPoint(i - 1);
                                                    }
                                                    if (j2 == 0)
                                                    {
                                                        py = yGridList.searchPoint(j2) - yGridList.SelectGridConf(0).delta;
                                                    }
                                                    else
                                                    {
                                                        py = yGridList.searchPoint(j2 - 1);
                                                    }
                                                    if (k == 0)
                                                    {
                                                        pz = zGridList.searchPoint(k) - zGridList.SelectGridConf(0).delta;
                                                    }
                                                    else
                                                    {
                                                        pz = zGridList.searchPoint(k - 1);
                                                    }

                                                    // p must be built before px, py and pz are reused
                                                    // below to hold cell widths.
                                                    Point3D p = new Point3D(px, py, pz);   //仮のポイント作成

                                                    //プレイヤ判定
                                                    judgeInOutMat(p, out outNum, out mtypOut, out matIndex, out mtyp, out playerVec); //（返り値：materialOut（材料属性を文字列で）outNumに数値格納，材料のインデックス値格納，材料属性のインデックス値格納，分割数のインデックス値格納）

                                                    // From here px, py and pz hold cell widths, not
                                                    // coordinates, while p still carries the
                                                    // coordinates. Index 0 takes the first
                                                    // configuration's delta, the highest index takes
                                                    // searchDeltaLast, and every other index takes
                                                    // searchDelta at the point.
                                                    if (i == 0)
                                                    {
                                                        px = xGridList.SelectGridConf(0).delta;
                                                    }
                                                    else if (i == ix)
                                                    {
                                                        // Only the highest index on each axis uses
                                                        // searchDeltaLast; the 2D branches have no such case
                                                        // and use searchDelta there.
                                                        px = xGridList.searchDeltaLast(p.x);
                                                    }
                                                    else
                                                    {
                                                        px = xGridList.searchDelta(p.x);//x座標のデルタ値格納
                                                    }
                                                    if (j2 == 0)
                                                    {
                                                        py = yGridList.SelectGridConf(0).delta;
                                                    }
                                                    else if (j2 == jx)
                                                    {
                                                        py = yGridList.searchDeltaLast(p.y);
                                                    }
                                                    else
                                                    {
                                                        py = yGridList.searchDelta(p.y);//y座標のデルタ値格納
                                                    }
                                                    if (k == 0)
                                                    {
                                                        pz = zGridList.SelectGridConf(0).delta;
                                                    }
                                                    else if (k == kx)
                                                    {
                                                        pz = zGridList.searchDeltaLast(p.z);
                                                    }
                                                    else
                                                    {
                                                        pz = zGridList.searchDelta(p.z);//z座標のデルタ値格納
                                                    }

                                                    //境界判定
                                                    judgeBoundary(p, px, py, pz, mtypOut, out boundaryVec, out mslVec, out axialspacingVec);

                                                    // As in 2D, material index 0 clears all three
                                                    // boundary codes.
                                                    if (matIndex == 0)
                                                    {
                                                        for (int x = 0; x < 3; x++)
                                                        {
                                                            boundaryVec[x] = 0;
                                                        }
                                                    }

                                                    // Text line with all three components of each
                                                    // vector, matching the 14-short record below.
                                                    if (checkFileCheckBox.Checked == true)
                                                    {
                                                        sw.WriteLine("i=" + i + " : j=" + j2 + " : k=" + k + " : " + outNum + " : mi=" + matIndex + " : pi=" + mtyp +
                                                            " : pl(x)=" + playerVec[0] +
                                                             " : pl(y)=" + playerVec[1] +
                                                             " : pl(z)=" + playerVec[2]
                                                             + " : bc(x)=" + boundaryVec[0] + " : bc(y)=" + boundaryVec[1] + " : bc(z)=" + boundaryVec[2]
                                                             + " : msd(x)=" + mslVec[0] + " : msd(y)=" + mslVec[1] + " : msd(z)=" + mslVec[2]
                                                             + " : ag(x)=" + axialspacingVec[0] + " : ag(y)=" + axialspacingVec[1] +
                                                              " : ag(z)=" + axialspacingVec[2]);
                                                    }

                                                    // The 3D record keeps all three components of every
                                                    // vector, 28 bytes per cell.
                                                    bw.Write((short)matIndex);
                                                    bw.Write((short)mtyp);

                                                    bw.Write((short)playerVec[0]);
                                                    bw.Write((short)playerVec[1]);
                                                    bw.Write((short)playerVec[2]);

                                                    bw.Write((short)boundaryVec[0]);
                                                    bw.Write((short)boundaryVec[1]);
                                                    bw.Write((short)boundaryVec[2]);

                                                    bw.Write((short)mslVec[0]);
                                                    bw.Write((short)mslVec[1]);
                                                    bw.Write((short)mslVec[2]);

                                                    bw.Write((short)axialspacingVec[0]);
                                                    bw.Write((short)axialspacingVec[1]);
                                                    bw.Write((short)axialspacingVec[2]);

                                                    // Unlike the 2D loops, this tick branch does not
                                                    // check IsAborting; an abort is still noticed at the
                                                    // top of the next k iteration.
                                                    Math.DivRem(i * (jx + 1) * (kx + 1) + j2 * (kx + 1) + k, mod, out amari);
                                                    if (amari == 0)
                                                    {
                                                        progressBar.Increment(1);
                                                        progressPercent.Text = string.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
                                                        if (currentFileNameTrim == "")
                                                        {
                                                            this.Text = string.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1) + " VA-FDTD INTERFACE";
                                                        }
                                                        else
                                                        {
                                                            this.Text = string.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1) + " VA-FDTD INTERFACE" + " - " + currentFileNameTrim;
                                                        }
                                                        System.Windows.Forms.Application.DoEvents();
                                                    }
                                                    Math.DivRem(i * (jx + 1) * (kx + 1) + j2 * (kx + 1) + k, 50, out amari);
                                                    if (amari == 0)
                                                    {
                                                        System.Windows.Forms.Application.DoEvents();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (NullReferenceException)
                                {
                                    // Errors 36 to 39 come from inside the cell loops. After the
                                    // message, the partly written .fds file stays on disk, and the
                                    // method goes on to the cleanup below.
                                    MessageBox.Show("Writing fds file failed (#36)", "Write File Error");
                                }
                                catch (FormatException)
                                {
                                    MessageBox.Show("Writing fds file failed (#37)", "Write File Error");
                                }
                                catch (IOException)
                                {
                                    MessageBox.Show("Writing fds file failed (#38)", "Write File Error");
                                }
                                catch (OutOfMemoryException)
                                {
                                    MessageBox.Show("Out of memory (#39)", "Write File Error");
                                }
                                finally
                                {
                                    // Closing the writer here flushes and closes the .fds stream
                                    // before the enclosing using statements dispose it.
                                    if (bw != null) bw.Close();
                                }
                            }
                        }
                    }
                }
                //チェック用ファイルを削除
                if (!checkFileCheckBox.Checked)
                {
                    // The deletion happens only after the using blocks have closed the check
                    // stream, because File.Delete on a file that is still open throws IOException.
                    File.Delete(checkFileName);
                }

                // IsAborting is still set at this point and is cleared only in the finally block,
                // so the status shows whether the loops were cut short.
                if (IsAborting == true)
                {
                    // An aborted write leaves a .fds file with fewer records; within this method
                    // only the status text marks it as incomplete.
                    statusLabel.Text = "Writing fds file aborted";
                }
                else
                {
                    statusLabel.Text = "Writing fds file completed";
                }
                // The bar, label and title return to their idle state whether the write completed,
                // was aborted or hit one of the inner errors.
                progressBar.Value = 0;
                progressPercent.Text = "0 %";
                if (currentFileNameTrim == "")
                {
                    this.Text = " VA-FDTD INTERFACE";
                }
                else
                {
                    this.Text = " VA-FDTD INTERFACE" + " - " + currentFileNameTrim;
                }
            }
            catch (NullReferenceException)
            {
                // Errors 40 to 42 come from outside the cell loops; for example, error 42 appears
                // when a FileStream cannot be created because the folder is missing or the file is
                // locked.
                MessageBox.Show("Writing fds file failed (#40)", "Write File Error");
            }
            catch (FormatException)
            {
                MessageBox.Show("Writing fds file failed (#41)", "Write File Error");
            }
            catch (IOException)
            {
                MessageBox.Show("Writing fds file failed (#42)", "Write File Error");
            }
            finally
            {
                // Clearing IsAborting here means an abort request from this run cannot stop the
                // next write. The finally block runs for any exception raised inside the outer
                // try, including those it does not catch.
                allControlEnabled(false);
                IsAborting = false;
                IsCalculating = false;
                // The calc commands are enabled again and the exit commands disabled, the reverse
                // of the setup at the start.
                this.calcMenu.Enabled = true;
                this.calcToolButton.Enabled = true;
                this.calcExitMenu.Enabled = false;
                this.calcExitToolButton.Enabled = false;
            }
        }
	}
}
