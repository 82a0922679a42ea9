/*
 * Checks and reacts to the output-settings part of the main form. Two routines build a real 4×4
 * matrix from material and grid parameters and return the largest eigenvalue modulus. alertCheck
 * compares the time step, grid spacings and PML state against reference labels and colours the
 * alert display. A paint handler draws a dashed grid and three coloured curves, text and check-box
 * handlers clamp or convert their input and then call sourceUpdate and allUpdate, and the pmlBox
 * helpers reduce a PML box's inclusive range of surfaces to its bounding extents. Several handlers
 * reuse the form's shared scratch fields tmp, tmp1, tmp2 and tmpi.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace FDTD_INTERFACE
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Builds the matrix for the 2D case, asks the CLAPACK wrapper for its four eigenvalues and
        /// returns the largest modulus, the spectral radius. It differs from stabilityCheckMPP only
        /// in f1, which uses dy alone. If zgeev throws, a message box appears and 0.0 is returned,
        /// the same value an all-zero spectrum would give.
        /// </summary>
        double stabilityCheckMPP2d(double row,    //density
        double cp,      //sound-speed                      
        double dp,      //diameter
        double pt,      //porosity    
        double hr,      //flow-resistivity pa*s*m-2   
        double sd,      //slip-length(stochastic diameter)
        double dx1,     //delta x1   
        double dx2,     //delta x2              
        double dy,      //delta y
        double dt)      //delta t
        {            
            double pi = Math.Acos(-1.0);
            // g1 = π(dp/2)²/pt²; for example dp = 0.002 and pt = 0.5 give π·1e-6/0.25 ≈ 1.257e-5.
            double g1 = pi * (dp / 2 * (dp / 2)) / (pt * pt);
            // The constants are used as given; dp must be positive, because Pow(dp, -1.82) grows
            // without bound as dp approaches 0.
            double g2 = 0.00289 * Math.Pow(dp, -1.82) * hr + 7.72 * Math.Pow(dp, 0.268);          //slit-shape pore
            // This is algebraically 4/3·hr + 0.85·dp, but written this way hr = 0 yields 0 ×
            // infinity = NaN, which then spreads into r, r2 and the matrix.
            double g3 = hr * (4.0 / 3.0 + 0.85 * dp / hr);

            // Z2/Z reduces to cp, xx1 and xx2 scale Z2 by dt over each x spacing, and yy is dt
            // over the slip length.
            double Z = row * cp;
            double Z2 = row * cp * cp;
            double xx1 = Z2 * dt / dx1;
            double xx2 = Z2 * dt / dx2;
            double yy = dt / sd;
            double z = 1 / Z;

            // r and r2 share the denominator 2·row·g3 + g2·dt; with 2·row·g3 = 3 and g2·dt = 1, r
            // = 2/4 = 0.5 and r2 = 2dt/4. As g2·dt shrinks toward 0, r tends to 1.
            double r = (2 * row * g3 - g2 * dt) / (2 * row * g3 + g2 * dt);
            double r2 = 2 * dt / (2 * row * g3 + g2 * dt);
            // Because Z2/Z = cp, f1 = 2·cp·dt/dy; cp = 340, dt = 1e-5 and dy = 0.01 give f1 =
            // 0.68, subtracted only from diagonal entries 0 and 5.
            double f1 = 2 * Z2 * dt / Z * (1 / dy);

            // mr and mi hold the real and imaginary parts of the 16 entries, and mi stays all
            // zero; ar and ai receive the eigenvalues. A matrix and its transpose share
            // eigenvalues, so the result is the same whether the wrapper reads the entries by rows
            // or by columns.
            double[] mr = new double[16];
            double[] mi = new double[16];
            double[] ar = new double[4];
            double[] ai = new double[4];

            mr[0] = 1 - xx1 * (g1 * r2 + z + yy) - f1; mi[0] = 0;
            mr[1] = xx1 * (g1 * r2 + yy); mi[1] = 0;
            mr[2] = -g1 * xx1 * r; mi[2] = 0;
            mr[3] = -xx1; mi[3] = 0;
            mr[4] = xx2 * (g1 * r2 + yy); mi[4] = 0;
            mr[5] = 1 - xx2 * (g1 * r2 + z + yy) - f1; mi[5] = 0;
            mr[6] = g1 * xx2 * r; mi[6] = 0;
            mr[7] = xx2; mi[7] = 0;
            mr[8] = r2; mi[8] = 0;
            mr[9] = -r2; mi[9] = 0;
            mr[10] = r; mi[10] = 0;
            mr[11] = 0; mi[11] = 0;
            mr[12] = yy; mi[12] = 0;
            mr[13] = -yy; mi[13] = 0;
            mr[14] = 0; mi[14] = 0;
            mr[15] = 1; mi[15] = 0;

            // Starts at 0 so the first positive modulus replaces it; it is also the value left
            // when zgeev fails.
            double mod = 0.0;

            try
            {
                clapack_wrapper.Function.zgeev(4, mr, mi, ref ar, ref ai);

                // The modulus is √(re² + im²); eigenvalues 0.9 and 0.6 ± 0.8i give moduli 0.9 and
                // 1.0, so 1.0 is returned.
                for (int n = 0; n < 4; n++)
                {
                    if (Math.Sqrt(ar[n] * ar[n] + ai[n] * ai[n]) > mod)
                    {
                        mod = Math.Sqrt(ar[n] * ar[n] + ai[n] * ai[n]);
                    }
                }
            }
            catch (clapack_wrapper.exception.ClwException)
            {
                // Only ClwException is handled here; any other exception type propagates to the
                // caller.
                MessageBox.Show("Calculating stability condition failed (#22)",
                    "CLAPACK Error");
            }
            return mod;
        }
         
        /// <summary>
        /// 3D counterpart of stabilityCheckMPP2d: the same matrix and failure handling, but f1 also
        /// includes the z spacing.
        /// </summary>
        double stabilityCheckMPP(double row,    //density
        double cp,      //sound-speed                      
        double dp,      //diameter
        double pt,      //porosity    
        double hr,      //flow-resistivity pa*s*m-2   
        double sd,      //slip-length(stochastic diameter)
        double dx1,     //delta x1   
        double dx2,     //delta x2              
        double dy,      //delta y
        double dz,      //delta z
        double dt)      //delta t
        {            
            double pi = Math.Acos(-1.0);
            double g1 = pi * (dp / 2 * (dp / 2)) / (pt * pt);
            double g2 = 0.00289 * Math.Pow(dp, -1.82) * hr + 7.72 * Math.Pow(dp, 0.268);          //slit-shape pore
            double g3 = hr * (4.0 / 3.0 + 0.85 * dp / hr);

            double Z = row * cp;
            double Z2 = row * cp * cp;
            double xx1 = Z2 * dt / dx1;
            double xx2 = Z2 * dt / dx2;
            double yy = dt / sd;
            double z = 1 / Z;

            double r = (2 * row * g3 - g2 * dt) / (2 * row * g3 + g2 * dt);
            double r2 = 2 * dt / (2 * row * g3 + g2 * dt);
            // With dy = dz = 0.01, cp = 340 and dt = 1e-5, f1 = 2·340·1e-5·(100 + 100) = 1.36,
            // twice the 2D value for the same dy.
            double f1 = 2 * Z2 * dt / Z * (1 / dy + 1 / dz);

            double[] mr = new double[16];
            double[] mi = new double[16];
            double[] ar = new double[4];
            double[] ai = new double[4];

            mr[0] = 1 - xx1 * (g1 * r2 + z + yy) - f1; mi[0] = 0;
            mr[1] = xx1 * (g1 * r2 + yy); mi[1] = 0;
            mr[2] = -g1 * xx1 * r; mi[2] = 0;
            mr[3] = -xx1; mi[3] = 0;
            mr[4] = xx2 * (g1 * r2 + yy); mi[4] = 0;
            mr[5] = 1 - xx2 * (g1 * r2 + z + yy) - f1; mi[5] = 0;
            mr[6] = g1 * xx2 * r; mi[6] = 0;
            mr[7] = xx2; mi[7] = 0;
            mr[8] = r2; mi[8] = 0;
            mr[9] = -r2; mi[9] = 0;
            mr[10] = r; mi[10] = 0;
            mr[11] = 0; mi[11] = 0;
            mr[12] = yy; mi[12] = 0;
            mr[13] = -yy; mi[13] = 0;
            mr[14] = 0; mi[14] = 0;
            mr[15] = 1; mi[15] = 0;

            double mod = 0.0;

            try
            {
                clapack_wrapper.Function.zgeev(4, mr, mi, ref ar, ref ai);

                for (int n = 0; n < 4; n++)
                {
                    if (Math.Sqrt(ar[n] * ar[n] + ai[n] * ai[n]) > mod)
                    {
                        mod = Math.Sqrt(ar[n] * ar[n] + ai[n] * ai[n]);
                    }
                }
            }
            catch (clapack_wrapper.exception.ClwException)
            {
                MessageBox.Show("Calculating stability condition failed (#22)",
                    "CLAPACK Error");
            }
            return mod;        
        }

        /// <summary>
        /// Clears alertflag, then runs the checks in order. Each failing check overwrites
        /// labelAlert.Text, so only the last failure's message is shown (the PML check runs last),
        /// while the red colouring reflects any failure.
        /// </summary>
        void alertCheck()
        {
            alertflag = false;

            //Parameters check
            if (double.TryParse(maxFreqTextBox.Text, out tmp) == true && tmp > 0)
            {
                if (tmp > 0)
                {
                    // maxDeltaT stays 0 unless all three minimum spacings and the product of the
                    // maximum speeds are positive, and a zero value skips the time-step check.
                    double maxDeltaT;
                    maxDeltaT = 0;
                    tmp1 = xGridList.deltaMin;
                    tmp2 = yGridList.deltaMin;
                    tmp3 = zGridList.deltaMin;
                    if ((tmp1 > 0) && (tmp2 > 0) && (tmp3 > 0) && (cpxMax * cpyMax * cpzMax > 0))
                    {
                        // Courant limit 1/(cmax·√(1/dx² + 1/dy² + 1/dz²)), using the largest speed
                        // and the smallest spacings; dx = dy = dz = 0.01 and cmax = 340 give
                        // √30000 ≈ 173.2, so about 1.70e-5.
                        maxDeltaT = 1 / Math.Max(Math.Max(cpxMax, cpyMax), cpzMax) / (Math.Sqrt((1 / (tmp1 * tmp1)) + (1 / (tmp2 * tmp2)) + (1 / (tmp3 * tmp3))));
                    }


                    // maxDeltaT only gates the check; the typed step, now parsed into tmp1, is
                    // compared with the text of dtRefLabel, not with maxDeltaT.
                    if ((maxDeltaT > 0) && (double.TryParse(dtTextBox.Text, out tmp1) == true))
                    {
                        // double.Parse throws FormatException on non-numeric text, so the
                        // reference and maximum labels must already hold numbers when alertCheck
                        // runs.
                        if (tmp1 > double.Parse(dtRefLabel.Text))
                        {
                            alertflag = true;
                            labelAlert.Text = "Time step is too large \n Confirm stability condition";
                        }
                    }

                    // In 3D, all three maximum spacings are compared with their references.
                    if (calc2dCheckBox.Checked == false)
                    {
                        if (double.Parse(dxMaxLabel.Text) > double.Parse(dxRefLabel.Text) || double.Parse(dyMaxLabel.Text) > double.Parse(dyRefLabel.Text) || double.Parse(dzMaxLabel.Text) > double.Parse(dzRefLabel.Text))
                        {
                            alertflag = true;
                            labelAlert.Text = "Spatial step is too large \n Confirm grid setting";
                        }
                    }
                    // In 2D, only the two axes in the chosen plane are compared: YZ checks y and
                    // z, XZ checks x and z, XY checks x and y.
                    if (calc2dCheckBox.Checked == true && surfYZ2dRadioButton.Checked == true)
                    {
                        if (double.Parse(dyMaxLabel.Text) > double.Parse(dyRefLabel.Text) || double.Parse(dzMaxLabel.Text) > double.Parse(dzRefLabel.Text))
                        {
                            alertflag = true;
                            labelAlert.Text = "Spatial step is too large \n Confirm grid setting";
                        }
                    }
                    if (calc2dCheckBox.Checked == true && surfXZ2dRadioButton.Checked == true)
                    {
                        if (double.Parse(dxMaxLabel.Text) > double.Parse(dxRefLabel.Text) || double.Parse(dzMaxLabel.Text) > double.Parse(dzRefLabel.Text))
                        {
                            alertflag = true;
                            labelAlert.Text = "Spatial step is too large \n Confirm grid setting";
                        }
                    }
                    if (calc2dCheckBox.Checked == true && surfXY2dRadioButton.Checked == true)
                    {
                        if (double.Parse(dxMaxLabel.Text) > double.Parse(dxRefLabel.Text) || double.Parse(dyMaxLabel.Text) > double.Parse(dyRefLabel.Text))
                        {
                            alertflag = true;
                            labelAlert.Text = "Spatial step is too large \n Confirm grid setting";
                        }
                    }
                }
            }
            else
            {
                alertflag = true;
                labelAlert.Text = "Maximum frequency is blank \n Input the value";
            }

            //PML check
            if (pmlBoxList.Count != (surfList.Count - surfList.CountNonPML) / 6)
            {
                // Six PML surfaces are expected per box; 14 surfaces with 2 non-PML gives 12/6 = 2
                // boxes. Integer division drops any remainder, so 13 PML surfaces also expects 2.
                alertflag = true;
                labelAlert.Text = "PML is broken \n Construct PML again";
            }
            if (alertflag == true)
            {
                groupBox6.ForeColor = Color.Red;
                toolStripAlert.ForeColor = Color.Red;
            }
            else
            {
                // toolStripAlert is given SystemColors.Control, the control face colour, rather
                // than a text colour.
                labelAlert.Text = "Nothing";
                groupBox6.ForeColor = System.Drawing.SystemColors.ControlText;
                toolStripAlert.ForeColor = System.Drawing.SystemColors.Control;    
            }
        }
        
        private void pictureBox2_Paint(object sender, PaintEventArgs e)
        {
            // The background must come first, because draw_backline_lf clears to white and would
            // erase any curve drawn before it; the z curve is drawn last and lies on top where
            // curves overlap.
            draw_backline_lf(e);
            draw_mainline_lfx(e);
            draw_mainline_lfy(e);
            draw_mainline_lfz(e);
        }
        
        void draw_backline_lf(PaintEventArgs e)
        {
            // Whole octaves between fmin and fmax, truncated: fmin = 125 and fmax = 4000 give
            // log2(32) = 5, placing vertical lines at 1/5 to 4/5 of the width, while a ratio with
            // log2 of 6.99 becomes 6.
            int tmpwidth = (int)Math.Log(fmax / fmin, 2.0);

            //clear
            e.Graphics.Clear(Color.White);

            //背景線
            Pen gridpen = new Pen(Color.Gray, 0.5F);
            // Each vertical line is a series of 1-pixel dashes every 4 pixels, from y = 4hc+1 to
            // 4hc+2; if tmpwidth is 1 or less, no vertical line is drawn.
            for (int hh = 1; hh <= (tmpwidth - 1); hh++)
            {
                int hc = 0;
                while (hc < (pictureBox2.Size.Height / 4))
                {
                    Point[] gridline_gr = new Point[2];
                    gridline_gr[0].X = (int)(((double)pictureBox2.Size.Width / (double)(tmpwidth)) * hh);
                    gridline_gr[1].X = (int)(((double)pictureBox2.Size.Width / (double)(tmpwidth)) * hh);
                    gridline_gr[0].Y = hc * 4 + 1;
                    gridline_gr[1].Y = hc * 4 + 2;

                    e.Graphics.DrawLines(gridpen, gridline_gr);
                    hc++;
                }
            }

            // The three loops draw horizontal dashed lines at 1/4, 1/2 and 3/4 of the height,
            // using the same 4-pixel pattern along x; Height/4 is an integer taken first, so a
            // height of 150 gives y = 37, 74 and 111.
            int jj = 0;
            while (jj < pictureBox2.Size.Width / 4)
            {
                Point[] gridline_gr1 = new Point[2];
                gridline_gr1[0].Y = pictureBox2.Size.Height / 4;
                gridline_gr1[1].Y = pictureBox2.Size.Height / 4;
                gridline_gr1[0].X = jj * 4 + 1;
                gridline_gr1[1].X = jj * 4 + 2;

                e.Graphics.DrawLines(gridpen, gridline_gr1);
                jj++;
            }

            int kk = 0;
            while (kk < pictureBox2.Size.Width / 4)
            {
                Point[] gridline_gr2 = new Point[2];
                gridline_gr2[0].Y = pictureBox2.Size.Height / 4 * 2;
                gridline_gr2[1].Y = pictureBox2.Size.Height / 4 * 2;
                gridline_gr2[0].X = kk * 4 + 1;
                gridline_gr2[1].X = kk * 4 + 2;

                e.Graphics.DrawLines(gridpen, gridline_gr2);
                kk++;
            }

            int ll = 0;
            while (ll < pictureBox2.Size.Width / 4)
            {
                Point[] gridline_gr3 = new Point[2];
                gridline_gr3[0].Y = pictureBox2.Size.Height / 4 * 3;
                gridline_gr3[1].Y = pictureBox2.Size.Height / 4 * 3;
                gridline_gr3[0].X = ll * 4 + 1;
                gridline_gr3[1].X = ll * 4 + 2;

                e.Graphics.DrawLines(gridpen, gridline_gr3);
                ll++;
            }
        }
        
        void draw_mainline_lfx(PaintEventArgs e)
        {
            //--x--
            Pen xpen = new Pen(Color.Red, 1.5F);
            // ArgumentNullException derives from ArgumentException, so it must be caught first or
            // the compiler rejects the order; a null or too-short psx is simply not drawn, and
            // painting continues.
            try
            {
                e.Graphics.DrawLines(xpen, psx);
            }
            catch (ArgumentNullException)
            {
            }
            catch (ArgumentException)
            {
            }
        }
        
        void draw_mainline_lfy(PaintEventArgs e)
        {
            //--y--
            Pen ypen = new Pen(Color.Blue, 1.5F);
            try
            {
                // Same pattern as the x curve, using psy in blue.
                e.Graphics.DrawLines(ypen, psy);
            }
            catch (ArgumentNullException)
            {
            }
            catch (ArgumentException)
            {
            }
        }
        
        void draw_mainline_lfz(PaintEventArgs e)
        {
            //--z--
            Pen zpen = new Pen(Color.Green, 1.5F);
            try
            {
                // Same pattern as the x curve, using psz in green.
                e.Graphics.DrawLines(zpen, psz);
            }
            catch (ArgumentNullException)
            {
            }
            catch (ArgumentException)
            {
            }
        }
        
        private void dtLimit_Click(object sender, EventArgs e)
        {
            // Copies the reference step into the input box, then allUpdate recomputes everything
            // from the new value.
            dtTextBox.Text = dtRefLabel.Text;
            allUpdate();
        }

        private void calc2dCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means 2D: the plane choice is enabled, and for signalType 2 the multiplier
            // fields are hidden; in 3D they are shown again with the unit "[m/s]".
            if (calc2dCheckBox.Checked == true)
            {
                surfYZ2dRadioButton.Enabled = true;
                surfXZ2dRadioButton.Enabled = true;
                surfXY2dRadioButton.Enabled = true;
                Surf2dTextBox.Enabled = true;

                if (signalType == 2)
                {
                    mulLabel.Visible = false;
                    sourceMulTextBox.Visible = false;
                    mulUnitLabel.Visible = false;
                }
            }
            else
            {
                surfYZ2dRadioButton.Enabled = false;
                surfXZ2dRadioButton.Enabled = false;
                surfXY2dRadioButton.Enabled = false;
                Surf2dTextBox.Enabled = false;

                if (signalType == 2)
                {
                    mulLabel.Visible = true;
                    sourceMulTextBox.Visible = true;
                    mulUnitLabel.Visible = true;
                    mulUnitLabel.Text = "[m/s]";
                }
            }


            // The source is refreshed before allUpdate, so the full update sees the new source
            // state.
            sourceUpdate();
            allUpdate();
        }

        private void dframeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Negative integers become "0"; setting Text raises TextChanged again, which then
            // parses 0 and stops, and non-integer text is left as typed.
            if (int.TryParse(dframeTextBox.Text, out tmpi) == true)
            {
                if (tmpi < 0)
                {
                    dframeTextBox.Text = "0";
                }
            }
        }

        private void dpframeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Same clamping as dframeTextBox_TextChanged, applied to dpframeTextBox.
            if (int.TryParse(dpframeTextBox.Text, out tmpi) == true)
            {
                if (tmpi < 0)
                {
                    dpframeTextBox.Text = "0";
                }
            }
        }

        private void ratioTextBox_TextChanged(object sender, EventArgs e)
        {
            // A negative ratio is replaced by zero in "E" format, such as 0.000000E+000 with the
            // culture's decimal separator.
            if (double.TryParse(ratioTextBox.Text, out tmp) == true)
            {
                if (tmp < 0)
                {
                    ratioTextBox.Text = string.Format("{0:E}", (double)0);
                }
            }
        }

        private void minFreqTextBox_TextChanged(object sender, EventArgs e)
        {
            // Both boxes are parsed and scaled by unitFreq: 0x02 multiplies by 1e3, 0x03 by 1e6,
            // and any other value leaves them unchanged. With 0x02, "0.1" and "4" become 100 and
            // 4000. Only when min < max are fmin and fmax snapped through searchMinFreq and
            // searchMaxFreq; otherwise they keep their old values.
            if (double.TryParse(minFreqTextBox.Text, out tmp1) == true && double.TryParse(maxFreqTextBox.Text, out tmp2) == true)
            {
                if (unitFreq == (byte)0x02)
                {
                    tmp1 = tmp1 * 1e3;
                    tmp2 = tmp2 * 1e3;
                }
                else if (unitFreq == (byte)0x03)
                {
                    tmp1 = tmp1 * 1e6;
                    tmp2 = tmp2 * 1e6;
                }
                
                if (tmp1 < tmp2)
                {
                    fmin = searchMinFreq(tmp1);
                    fmax = searchMaxFreq(tmp2);
                    sourceUpdate();
                    allUpdate();
                }
            }
        }

        private void maxFreqTextBox_TextChanged(object sender, EventArgs e)
        {
            // Same logic as the min handler, so editing either box recomputes both limits from
            // both texts.
            if (double.TryParse(minFreqTextBox.Text, out tmp1) == true && double.TryParse(maxFreqTextBox.Text, out tmp2) == true)
            {
                if (unitFreq == (byte)0x02)
                {
                    tmp1 = tmp1 * 1e3;
                    tmp2 = tmp2 * 1e3;
                }
                else if (unitFreq == (byte)0x03)
                {
                    tmp1 = tmp1 * 1e6;
                    tmp2 = tmp2 * 1e6;
                }
                
                if (tmp1 < tmp2)
                {
                    fmin = searchMinFreq(tmp1);
                    fmax = searchMaxFreq(tmp2);
                    sourceUpdate();
                    allUpdate();
                }
            }
        }

        private void matlabparaviewRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // These handlers don't test Checked, and CheckedChanged also fires when a button is
            // unchecked, so each one sets all three group boxes whenever it fires.
            matlabSurfGroupBox.Enabled = true;
            matlabPointGroupBox.Enabled = true;
            paraviewGroupBox.Enabled = true;
        }

        private void matlabRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            matlabSurfGroupBox.Enabled = true;
            matlabPointGroupBox.Enabled = true;
            paraviewGroupBox.Enabled = false;
        }

        private void paraviewRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            matlabSurfGroupBox.Enabled = false;
            matlabPointGroupBox.Enabled = false;
            paraviewGroupBox.Enabled = true;
        }
      
        double pmlBoxMinX(int index)
        {
            double ans;
            // Takes the smallest minX over the box's surfaces from startSurfIndex to endSurfIndex
            // inclusive; minX values 0.5, 0.2 and 0.8 give 0.2. If endSurfIndex is below
            // startSurfIndex, only the start surface counts.
            ans = surfList.SelectRecSurf(pmlBoxList.SelectPMLBox(index).startSurfIndex).minX;
            for (int ii = pmlBoxList.SelectPMLBox(index).startSurfIndex + 1; ii <= pmlBoxList.SelectPMLBox(index).endSurfIndex; ii++)
            {
                if (surfList.SelectRecSurf(ii).minX < ans)
                {
                    ans = surfList.SelectRecSurf(ii).minX;
                }
            }
            return ans;
        }

        double pmlBoxMaxX(int index)
        {
            double ans;
            // Mirror of pmlBoxMinX that keeps the largest maxX; the Y and Z helpers below repeat
            // the same pattern for their axes.
            ans = surfList.SelectRecSurf(pmlBoxList.SelectPMLBox(index).startSurfIndex).maxX;
            for (int ii = pmlBoxList.SelectPMLBox(index).startSurfIndex + 1; ii <= pmlBoxList.SelectPMLBox(index).endSurfIndex; ii++)
            {
                if (surfList.SelectRecSurf(ii).maxX > ans)
                {
                    ans = surfList.SelectRecSurf(ii).maxX;
                }
            }
            return ans;
        }

        double pmlBoxMinY(int index)
        {
            double ans;
            ans = surfList.SelectRecSurf(pmlBoxList.SelectPMLBox(index).startSurfIndex).minY;
            for (int ii = pmlBoxList.SelectPMLBox(index).startSurfIndex + 1; ii <= pmlBoxList.SelectPMLBox(index).endSurfIndex; ii++)
            {
                if (surfList.SelectRecSurf(ii).minY < ans)
                {
                    ans = surfList.SelectRecSurf(ii).minY;
                }
            }
            return ans;
        }

        double pmlBoxMaxY(int index)
        {
            double ans;
            ans = surfList.SelectRecSurf(pmlBoxList.SelectPMLBox(index).startSurfIndex).maxY;
            for (int ii = pmlBoxList.SelectPMLBox(index).startSurfIndex + 1; ii <= pmlBoxList.SelectPMLBox(index).endSurfIndex; ii++)
            {
                if (surfList.SelectRecSurf(ii).maxY > ans)
                {
                    ans = surfList.SelectRecSurf(ii).maxY;
                }
            }
            return ans;
        }

        double pmlBoxMinZ(int index)
        {
            double ans;
            ans = surfList.SelectRecSurf(pmlBoxList.SelectPMLBox(index).startSurfIndex).minZ;
            for (int ii = pmlBoxList.SelectPMLBox(index).startSurfIndex + 1; ii <= pmlBoxList.SelectPMLBox(index).endSurfIndex; ii++)
            {
                if (surfList.SelectRecSurf(ii).minZ < ans)
                {
                    ans = surfList.SelectRecSurf(ii).minZ;
                }
            }
            return ans;
        }

        double pmlBoxMaxZ(int index)
        {
            double ans;
            ans = surfList.SelectRecSurf(pmlBoxList.SelectPMLBox(index).startSurfIndex).maxZ;
            for (int ii = pmlBoxList.SelectPMLBox(index).startSurfIndex + 1; ii <= pmlBoxList.SelectPMLBox(index).endSurfIndex; ii++)
            {
                if (surfList.SelectRecSurf(ii).maxZ > ans)
                {
                    ans = surfList.SelectRecSurf(ii).maxZ;
                }
            }
            return ans;
        }                



        private void pmlLTextBox_TextChanged(object sender, EventArgs e)
        {
            // Every text change rebuilds the PML through createPML with the fixed arguments true,
            // 0 and 0.
            createPML(true,0,0);
        }
    }
}
