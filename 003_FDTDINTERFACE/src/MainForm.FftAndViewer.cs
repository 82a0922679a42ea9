using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using System.IO;

namespace FDTD_INTERFACE
{
    public partial class MainForm : Form
    {
        private int tdr;
        private double[] tin;
        private int signalType;
        private double tmax;
        private double dt;
        private bool errFlag;

        private double tinMax;
        private double tinMin;
        private int tinMaxt;
        private int tinMint;


        private Point[] ps;
        private Point[] fps;

        private bool dispClear;
        private bool dispClearUnit;
        private bool refocus;
        private bool reselect;


        //時間波形描画
        private void draw_backline(int tdr,double[] tin, PaintEventArgs e)
        {
            tinMax = 0;
            tinMin = 0;
            tinMaxt = 0;
            tinMint = 0;
            // For signalType 2 the vertical scale is fixed to ±1 rather than fitted to the data.
            if (signalType == 2)
            {
                tinMax = 1;
                tinMin = -1;
            }
            else
            {
                double_array_max(tin, out tinMax, out tinMaxt);
                double_array_min(tin, out tinMin, out tinMint);
            }

            int sa = 0;
            if(dt > 0)
            {
                // The time axis spans at most tmax/dt samples, even if more were received. With dt
                // ≤ 0, sa stays 0 and every X label reads 0.00.
                if (tdr > (int)(tmax / dt))
                {
                    sa = (int)(tmax / dt);
                }
                else
                {
                    sa = (int)tdr;
                }
            }

            if (unitTime == 0)
            {
                // The X labels mark quarter points of the visible span, multiplied by 1e6, 1e3 or
                // 1 according to unitTime. For example, dt = 1e-9 and sa = 1000 give X4 = 1.00
                // when unitTime is 0. Any other unitTime value leaves the labels unchanged.
                X1Label.Text = string.Format("{0:0.00}", dt * sa * 0.25 * 1000000);
                X2Label.Text = string.Format("{0:0.00}", dt * sa * 0.5 * 1000000);
                X3Label.Text = string.Format("{0:0.00}", dt * sa * 0.75 * 1000000);
                X4Label.Text = string.Format("{0:0.00}", dt * sa * 1000000);
            }
            else if (unitTime == 1)
            {
                X1Label.Text = string.Format("{0:0.00}", dt * sa * 0.25 * 1000);
                X2Label.Text = string.Format("{0:0.00}", dt * sa * 0.5 * 1000);
                X3Label.Text = string.Format("{0:0.00}", dt * sa * 0.75 * 1000);
                X4Label.Text = string.Format("{0:0.00}", dt * sa * 1000);
            }
            else if (unitTime == 2)
            {
                X1Label.Text = string.Format("{0:0.00}", dt * sa * 0.25);
                X2Label.Text = string.Format("{0:0.00}", dt * sa * 0.5);
                X3Label.Text = string.Format("{0:0.00}", dt * sa * 0.75);
                X4Label.Text = string.Format("{0:0.00}", dt * sa);
            }

            // The Y labels divide [tinMin, tinMax] into quarters. They must match the scaling used
            // to build ps, or the grid will not line up with the curve.
            Y0Label.Text = string.Format("{0:0.00}", tinMin);
            Y1Label.Text = string.Format("{0:0.00}", (tinMax - tinMin) * 0.25 + tinMin);
            Y2Label.Text = string.Format("{0:0.00}", (tinMax - tinMin) * 0.5 + tinMin);
            Y3Label.Text = string.Format("{0:0.00}", (tinMax - tinMin) * 0.75 + tinMin);
            Y4Label.Text = string.Format("{0:0.00}", tinMax);

            e.Graphics.Clear(Color.White);
            Pen lPen = new Pen(Color.Gray, 0.5f);

            // Each dashed line is drawn as 1-pixel dashes every 4 pixels. This loop gives the
            // centre vertical line and the next two give the quarter lines. The three after them
            // do the same horizontally.
            for (int i = 0; i < pictureBox1.Size.Height / 4; ++i)
            {
                Point[] bk_p = new Point[2];
                bk_p[0].X = pictureBox1.Size.Width / 2;
                bk_p[1].X = pictureBox1.Size.Width / 2;

                bk_p[0].Y = i * 4 + 1;
                bk_p[1].Y = i * 4 + 2;
                e.Graphics.DrawLines(lPen, bk_p);
            }

            for (int i = 0; i < pictureBox1.Size.Height / 4; ++i)
            {
                Point[] bk_p = new Point[2];
                bk_p[0].X = pictureBox1.Size.Width / 4;
                bk_p[1].X = pictureBox1.Size.Width / 4;

                bk_p[0].Y = i * 4 + 1;
                bk_p[1].Y = i * 4 + 2;
                e.Graphics.DrawLines(lPen, bk_p);
            }

            for (int i = 0; i < pictureBox1.Size.Height / 4; ++i)
            {
                Point[] bk_p = new Point[2];
                bk_p[0].X = pictureBox1.Size.Width * 3 / 4;
                bk_p[1].X = pictureBox1.Size.Width * 3 / 4;

                bk_p[0].Y = i * 4 + 1;
                bk_p[1].Y = i * 4 + 2;
                e.Graphics.DrawLines(lPen, bk_p);
            }

            for (int i = 0; i < pictureBox1.Size.Width / 4; ++i)
            {
                Point[] bk_p = new Point[2];
                bk_p[0].Y = pictureBox1.Size.Height / 2;
                bk_p[1].Y = pictureBox1.Size.Height / 2;

                bk_p[0].X = i * 4 + 1;
                bk_p[1].X = i * 4 + 2;
                e.Graphics.DrawLines(lPen, bk_p);
            }

            for (int i = 0; i < pictureBox1.Size.Width / 4; ++i)
            {
                Point[] bk_p = new Point[2];
                bk_p[0].Y = pictureBox1.Size.Height / 4;
                bk_p[1].Y = pictureBox1.Size.Height / 4;

                bk_p[0].X = i * 4 + 1;
                bk_p[1].X = i * 4 + 2;
                e.Graphics.DrawLines(lPen, bk_p);
            }

            for (int i = 0; i < pictureBox1.Size.Width / 4; ++i)
            {
                Point[] bk_p = new Point[2];
                bk_p[0].Y = pictureBox1.Size.Height * 3 / 4;
                bk_p[1].Y = pictureBox1.Size.Height * 3 / 4;

                bk_p[0].X = i * 4 + 1;
                bk_p[1].X = i * 4 + 2;
                e.Graphics.DrawLines(lPen, bk_p);
            }
            return;
        }

        //周波数波形描画
        private void draw_fbackline(int tdr, double[] tin, PaintEventArgs e)
        {
            // f_num is the whole number of octaves between fmin and fmax. For example, fmin = 100
            // and fmax = 1600 give 4, with vertical lines at 1/4, 2/4 and 3/4 of the width. If
            // fmax is less than twice fmin, f_num is 0 or less and no vertical lines are drawn.
            int f_num = (int)Math.Log(fmax / fmin,2);

            e.Graphics.Clear(Color.White);
            Pen lPen = new Pen(Color.Gray, 0.5f);

            for (int i = 1; i <= f_num - 1; ++i)
            {
                for (int j = 0; j < pictureBox3.Size.Height / 4; ++j)
                {
                    Point[] bk_p = new Point[2];
                    bk_p[0].X = (int)(((double)pictureBox3.Size.Width / f_num) * i);
                    bk_p[1].X = (int)(((double)pictureBox3.Size.Width / f_num) * i);

                    bk_p[0].Y = j * 4 + 1;
                    bk_p[1].Y = j * 4 + 2;
                    e.Graphics.DrawLines(lPen, bk_p);
                }
            }

            for (int i = 0; i < pictureBox3.Size.Width / 4; ++i)
            {
                Point[] bk_p = new Point[2];
                bk_p[0].Y = pictureBox3.Size.Height / 4;
                bk_p[1].Y = pictureBox3.Size.Height / 4;

                bk_p[0].X = i * 4 + 1;
                bk_p[1].X = i * 4 + 2;
                e.Graphics.DrawLines(lPen, bk_p);
            }

            for (int i = 0; i < pictureBox3.Size.Width / 4; ++i)
            {
                Point[] bk_p = new Point[2];
                // Height is divided by 4 before multiplying, so these lines fall on the same
                // whole-pixel rows as the first one.
                bk_p[0].Y = (pictureBox3.Size.Height / 4) * 2;
                bk_p[1].Y = (pictureBox3.Size.Height / 4) * 2;

                bk_p[0].X = i * 4 + 1;
                bk_p[1].X = i * 4 + 2;
                e.Graphics.DrawLines(lPen, bk_p);
            }

            for (int i = 0; i < pictureBox3.Size.Width / 4; ++i)
            {
                Point[] bk_p = new Point[2];
                bk_p[0].Y = (pictureBox3.Size.Height / 4) * 3;
                bk_p[1].Y = (pictureBox3.Size.Height / 4) * 3;

                bk_p[0].X = i * 4 + 1;
                bk_p[1].X = i * 4 + 2;
                e.Graphics.DrawLines(lPen, bk_p);
            }

            return;
        }


        //時間メイングラフ描画
        private void draw_mainline(int tdr, PaintEventArgs e)
        {
            //描画
            if (errFlag == false && tdr > 1 && ps.Length>1)
            {
                Pen aPen = new Pen(Color.Black, 1.5f);
                try
                {
                    e.Graphics.DrawLines(aPen, ps);
                }
                catch (ArgumentException)
                {
                    errFlag = true;
                    MessageBox.Show("Reading file failed (#50)", "Argument Error");
                }
                catch (OverflowException)
                {
                    errFlag = true;
                    MessageBox.Show("Reading file failed (#51)", "Overflow Error");
                }
            }
            return;
        }

        //周波数メイングラフ描画
        private void draw_fmainline(int tdr, PaintEventArgs e)
        {
            //描画
            if (errFlag == false && tdr > 1 && fps.Length > 1)
            {
                Pen aPen = new Pen(Color.Black, 1.5f);
                try
                {
                    e.Graphics.DrawLines(aPen, fps);

                    for (int i = 0; i < fps.Length; ++i)
                    {
                        e.Graphics.DrawArc(aPen, fps[i].X - 2, fps[i].Y - 2, 4, 4, 0, 360);
                    }
                }
                catch(ArgumentException)
                {
                    errFlag = true;
                    MessageBox.Show("Reading file failed (#52)", "Argument Error");
                }
                catch (OverflowException)
                {
                    errFlag = true;
                    MessageBox.Show("Reading file failed (#53)", "Overflow Error");
                }
            }

            return;
        }

        /// <summary>
        /// Returns the smallest exponent n ≥ 1 with 2^n ≥ tdr, so a transform of that size holds
        /// all tdr samples. For example, tdr = 1000 gives 10 (1024), and any tdr ≤ 2 gives 1.
        /// </summary>
        private int searchBitSize(int tdr)
        {
            int bitSearch = 0;
            int twoSearchNum = 0;
            do
            {
                ++bitSearch;
                twoSearchNum = (int)Math.Pow(2, bitSearch);
            } while (twoSearchNum<tdr);


            return bitSearch;
        }



        /// <summary>
        /// Iterative radix-2 Cooley-Tukey transform of 2^bitSize points. Both inputs must hold at
        /// least P values; only the first P are read and the inputs are not changed. Output bin k
        /// is the sum of x[n]·e^(-2πikn/P), unscaled.
        /// </summary>
        private void FFT(double[] inputRe,double[] inputIm,out double[] outputRe,out double[] outputIm, int bitSize)
        {
            const double PI = 3.141592653589793;
            int P = 1 << bitSize;
            // Inputs are copied in bit-reversed order, so the butterflies below can work in place
            // and leave the result in natural order.
            int[] table = BitScrollArray(P);
            outputRe = new double[P];
            outputIm = new double[P];

            for(int i = 0; i < P; ++i)
            {
                outputRe[i] = inputRe[table[i]];
                outputIm[i] = inputIm[table[i]];
            }

            for(int s = 1; s <= bitSize; ++s)
            {
                // M is the span of one butterfly group at stage s; its two halves are mitsu_num
                // points apart. For example, s = 1 gives M = 2, and pairs of neighbouring points
                // are combined.
                int M = 1 << s;
                int sa_count = M >> 1;
                int mitsu_num = M >> 1;
                double omega_tmp_re = 1;
                double omega_tmp_im = 0;
                // The step rotates the twiddle by -π/half each k, so the k-th twiddle is
                // e^(-iπk/half). At s = 1 that step is e^(-iπ) = -1, but only k = 0 (twiddle 1) is
                // used.
                double omega_tmp_butsu_re = Math.Cos(PI / mitsu_num);
                double omega_tmp_butsu_im = -Math.Sin(PI / mitsu_num);
                for(int k = 0; k < sa_count; ++k)
                {
                    for(int j = k; j < P; j += M)
                    {
                        int x = j + mitsu_num;
                        double calc_re = outputRe[x] * omega_tmp_re - outputIm[x] * omega_tmp_im;
                        double calc_im = outputRe[x] * omega_tmp_im + outputIm[x] * omega_tmp_re;
                        // x must be updated before j, because both new values are built from the
                        // old outputRe[j] and outputIm[j].
                        outputRe[x] = outputRe[j] - calc_re;
                        outputIm[x] = outputIm[j] - calc_im;
                        outputRe[j] = outputRe[j] + calc_re;
                        outputIm[j] = outputIm[j] + calc_im;
                    }
                    // The twiddle comes from repeated complex multiplication rather than calling
                    // Cos and Sin for each k, so rounding error grows slightly with k.
                    double tmp_re = omega_tmp_re * omega_tmp_butsu_re - omega_tmp_im * omega_tmp_butsu_im;
                    double tmp_im = omega_tmp_re * omega_tmp_butsu_im + omega_tmp_im * omega_tmp_butsu_re;
                    omega_tmp_re = tmp_re;
                    omega_tmp_im = tmp_im;
                }
            }
        }

        /// <summary>
        /// Computes the inverse as conj(FFT(conj(X)))/P. The caller's inputIm array is negated in
        /// place and stays negated after this returns.
        /// </summary>
        private void IFFT(double[] inputRe, double[] inputIm, out double[] outputRe, out double[] outputIm, int bitSize)
        {
            int P = 1 << bitSize;
            outputRe = new double[P];
            outputIm = new double[P];

            for (int i = 0; i < P; ++i)
            {
                inputIm[i] = -inputIm[i];
            }

            FFT(inputRe, inputIm, out outputRe, out outputIm, bitSize);

            for (int i = 0; i < P; ++i)
            {
                outputRe[i] = outputRe[i] / (double)P;
                // Dividing by -P both scales by 1/P and undoes the conjugation applied to the
                // input.
                outputIm[i] = outputIm[i] / ((-1)*(double)P);
            }
        }

        /// <summary>
        /// Builds the bit-reversal permutation for arraySize, which must be a power of two. For 8
        /// it gives 0,4,2,6,1,5,3,7. Each pass doubles the filled prefix, adding the next lower bit
        /// weight k to the copied entries.
        /// </summary>
        private int[] BitScrollArray(int arraySize)
        {
            int[] array = new int[arraySize];
            int k = arraySize >> 1;
            array[0] = 0;
            for (int L = 1; L < arraySize; L <<= 1)
            {
                for (int i = 0; i < L; ++i)
                {
                    array[i + L] = array[i] + k;
                }
                k >>= 1;

            }
            return array;
        }




        /*--- ボタン動作 ---*/
        private void dispButton_Click(object sender, EventArgs e)
        {
            // Only one viewer may be open. An existing one, found by its "Viewer" title, is
            // brought to the front instead.
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.Text == "Viewer")
                {
                    openForm.Activate();
                    return;
                }
            }
            dispResize = true;
            // dispFormShow returns with dispResize true when the user has resized the viewer. The
            // viewer is then rebuilt at the new client size and position, and this repeats until
            // it is closed normally.
            while(dispResize == true)
            {
                dispFormShow();
            }
            return;
        }

        //------ 描画関係 ------
        //Dispフォーム表示
        private void dispFormShow()
        {
            try
            {
                using (DispForm f = new DispForm())
                using (DispMain m = new DispMain())
                {
                    f.ClientSize = dispSize;

                    // This is cleared before the viewer starts, so only a resize inside the loop
                    // below can ask for a restart.
                    dispResize = false;

                    if (m.InitializeApplication(f, surfList, NormCheckBox.Checked, cameraPosition, viewPosition, rptList))
                    {
                        f.Show(this);
                        f.Location = dispLocation;
                        m.CreateXYZLineVertex();
                        // Surface, wire, normal and source vertices are built only when there are
                        // surfaces. Receive points are built separately whenever any exist.
                        if (surfList.Count > 0)
                        {
                            m.CreateSurfVertex(surfList, SurfListListBox.SelectedIndices);
                            m.CreateWireVertex(surfList);
                            m.CreateNormVertex(surfList);
                            m.CreateSourceVertex(surfList, sourcePoint);
                        }
                        if(rptList.Count>0)
                        {
                            m.CreateReceiveVertex(surfList, rptList);
                        }
                        changesurfflag = true;

                        // This loop is the viewer's render loop. It runs until the viewer or this form is closed,
                        // and Application.DoEvents keeps both forms responsive.
                        while (f.Created && this.Created)
                        {
                            if (dispSize != f.ClientSize)
                            {
                                Size clisize = f.ClientSize;
                                // A zero-width client size is never stored, so the saved size and
                                // position always describe a usable window.
                                if(clisize.Width != 0)
                                {
                                    dispSize = f.ClientSize; //格納
                                    dispLocation = f.Location;
                                    dispResize = true;
                                    break;//閉じて再開
                                }
                            }

                            if(f.ClientSize.Width!=0)
                            {
                                dispSize = f.ClientSize;
                                dispLocation = f.Location;
                            }

                            // Each surface owns 6 vertices in surfVertices and 2 in normVertices,
                            // starting at index·6 and index·2. The previous selection is restored
                            // to its material colours before the new one is painted. Doing it in
                            // this order keeps surfaces that stay selected highlighted.
                            if (changesurfflag == true)
                            {
                                if (surfList.Count > 0)
                                {
                                    if (pastSelectedIndices != null)
                                    {
                                        foreach (int pastSelectIndex in pastSelectedIndices)
                                        {
                                            try
                                            {   
                                                for (int j = 0; j < 6; ++j)
                                                {
                                                    m.surfVertices[pastSelectIndex*6+j].Color = surfList.SelectRecSurf(pastSelectIndex).matColor;
                                                }
                                                m.normVertices[pastSelectIndex * 2].Color = surfList.SelectRecSurf(pastSelectIndex).matColor;
                                                m.normVertices[pastSelectIndex * 2 + 1].Color = Color.FromArgb(255, 0, 0, 0).ToArgb();
                                            }
                                            catch (IndexOutOfRangeException)
                                            {
                                                MessageBox.Show("Surface data is broken (#54)", "Clear Surface Color Error");
                                            }
                                        }
                                    }
                                    // The current selection is remembered here so it can be
                                    // un-highlighted on the next change.
                                    pastSelectedIndices = new int[SurfListListBox.SelectedIndices.Count];
                                    int i_index = 0;
                                    foreach (int selectIndex in SurfListListBox.SelectedIndices)
                                    {     
                                        for (int j = 0; j < 6; ++j)
                                        {
                                            m.surfVertices[selectIndex * 6 + j].Color = Color.FromArgb(100, 220, 40, 40).ToArgb();
                                        }
                                        m.normVertices[selectIndex * 2].Color = Color.FromArgb(255, 255, 0, 0).ToArgb();
                                        pastSelectedIndices[i_index] = selectIndex;
                                        i_index++;
                                    }

                                    // Locking with offset 0 and size 0 locks the whole buffer, so
                                    // the full vertex array is copied to the GPU.
                                    GraphicsStream gs = m._surfVertexBuffer.Lock(0, 0, LockFlags.None);
                                    try
                                    {
                                        gs.Write(m.surfVertices);
                                        m._surfVertexBuffer.Unlock();
                                    }
                                    finally
                                    {
                                        if (gs != null) gs.Dispose();
                                    }

                                    GraphicsStream normgs = m._normVertexBuffer.Lock(0, 0, LockFlags.None);
                                    try
                                    {
                                        normgs.Write(m.normVertices);
                                        m._normVertexBuffer.Unlock();
                                    }
                                    finally
                                    {
                                        if (normgs != null) normgs.Dispose();
                                    }
                                }
                                changesurfflag = false;
                            }
                            m.MainLoop(surfList, SurfListListBox.SelectedIndices, NormCheckBox.Checked, sourcePoint, rptList, out cameraPosition, out viewPosition);

                            Application.DoEvents();
                            // refocus and reselect are requests from outside this loop. They are
                            // handled here, after DoEvents, so the main form is touched only
                            // between frames.
                            if (refocus == true)
                            {
                                refocus = false;
                                this.Activate();
                            }
                            if (reselect == true)
                            {
                                reselect = false;
                                // The list selection is rebuilt from checkedIndices, which is then
                                // emptied so the request runs only once.
                                SurfListListBox.ClearSelected();
                                //checkedIndicesから選択しなおし
                                foreach (int setselectindex in checkedIndices)
                                {
                                    SurfListListBox.SetSelected(setselectindex, true);
                                }
                                checkedIndices.Clear();
                            }
                            continue;
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("Update DirectX Runtime Library (#55)", "DirectX Error");
                dispResize = false;
            }

            return;
        }

        //DXFDispForm閉じる
        private void closeDXFDisp()
        {
            // dispClear is set to false for each form that comes before the viewer in the list. It
            // ends up true only when a viewer is found and closed, and reopenDXFDisp relies on
            // that.
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.Text == "Viewer")
                {
                    // The size and position are saved before closing so that a reopened viewer
                    // appears where this one was.
                    if (openForm.ClientSize.Width != 0)
                    {
                        dispSize = openForm.ClientSize;
                        dispLocation = openForm.Location;
                    }
                    dispClear = true;
                    openForm.Close();
                    return;
                }

                dispClear = false;
            }
            return;
        }

        //DXFDispForm再度開く
        private void reopenDXFDisp()
        {
            // The viewer is reopened only if closeDXFDisp actually closed one. The flag is cleared
            // first so a second call does nothing.
            if (dispClear == true)
            {
                dispClear = false;
                dispFormShow();
            }
            return;
        }

        //DXFDispForm閉じる
        private void closeDXFDispUnit()
        {
            // This is the same as closeDXFDisp but uses a separate flag. That keeps a unit-change
            // close and reopen apart from other close and reopen pairs.
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.Text == "Viewer")
                {
                    if (openForm.ClientSize.Width != 0)
                    {
                        dispSize = openForm.ClientSize;
                        dispLocation = openForm.Location;
                    }
                    dispClearUnit = true;
                    openForm.Close();
                    return;
                }

                dispClearUnit = false;
            }
            return;
        }

        //DXFDispForm再度開く
        private void reopenDXFDispUnit()
        {
            if (dispClearUnit == true)
            {
                dispClearUnit = false;
                dispFormShow();
            }
            return;
        }
    }
}
