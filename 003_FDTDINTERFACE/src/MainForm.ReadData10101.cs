/*
 * Restores a saved simulation setup from a binary stream into the form's controls and fields,
 * reading every value with BinaryReader in one fixed sequence so that each read starts where the
 * previous one ended. The three unit bytes read first (length, time, frequency) decide how every
 * later length, time and frequency is scaled for display, so they must come before everything
 * else. After the grid, option and coefficient blocks, the frequency-response arrays are rebuilt
 * and turned into pixel points for the plot boxes, which are then repainted. The source settings,
 * receive points, receive planes, absorbing surfaces, materials, PML boxes and the per-point
 * material names follow, and each is appended to its list and list control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace FDTD_INTERFACE
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        // バイナリファイル読み込み
        private void readData10101(System.IO.FileStream fileStream, System.IO.BinaryReader reader)
        {

            // 単位系
            unitLength = reader.ReadByte();
            // Codes 0, 1 and 2 select the micrometre, millimetre and metre button; any other byte
            // is still stored in unitLength, but then no button changes and every later length
            // branch keyed on it is skipped.
            if (unitLength == 0) lengthMicromRadioButton.Checked = true;
            else if (unitLength == 1) lengthMmRadioButton.Checked = true;
            else if (unitLength == 2) lengthMRadioButton.Checked = true;
            // unitTime follows the same 0/1/2 coding as unitLength and controls how dt, tmax and
            // t0 are scaled below.
            unitTime = reader.ReadByte();
            if (unitTime == 0) timeMicrosRadioButton.Checked = true;
            else if (unitTime == 1) timeMsRadioButton.Checked = true;
            else if (unitTime == 2) timeSRadioButton.Checked = true;
            // Unlike the other two unit bytes, unitFreq is coded 1, 2 and 3, and every frequency
            // branch below tests those three values.
            unitFreq = reader.ReadByte();
            if (unitFreq == 1) freqHzRadioButton.Checked = true;
            else if (unitFreq == 2) freqKHzRadioButton.Checked = true;
            else if (unitFreq == 3) freqMHzRadioButton.Checked = true;

            // 各種条件
            if (unitFreq == 1) minFreqTextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            else if (unitFreq == 2) minFreqTextBox.Text = String.Format("{0:E}", reader.ReadDouble()/1000);
            else if (unitFreq == 3) minFreqTextBox.Text = String.Format("{0:E}", reader.ReadDouble()/1000000);
            // Only one branch of each chain runs, so each text box consumes exactly one double.
            // The file holds the unitFreq == 1 scale, and the other units divide it: a stored 2500
            // with unitFreq 2 becomes 2500 / 1000 = 2.5 and is shown as 2.500000E+000.
            if (unitFreq == 1) maxFreqTextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            else if (unitFreq == 2) maxFreqTextBox.Text = String.Format("{0:E}", reader.ReadDouble()/1000);
            else if (unitFreq == 3) maxFreqTextBox.Text = String.Format("{0:E}", reader.ReadDouble()/1000000);
            // Times are stored at the unitTime == 2 scale and multiplied for display: with
            // unitTime 0, a stored 2.5E-6 becomes 2.5 and is shown as 2.500000E+000.
            if (unitTime == 0) dtTextBox.Text = String.Format("{0:E}", reader.ReadDouble() * 1000000);
            else if (unitTime == 1) dtTextBox.Text = String.Format("{0:E}", reader.ReadDouble() * 1000);
            else if (unitTime == 2) dtTextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            if (unitTime == 0) tmaxTextBox.Text = String.Format("{0:E}", reader.ReadDouble() * 1000000);
            else if (unitTime == 1) tmaxTextBox.Text = String.Format("{0:E}", reader.ReadDouble() * 1000);
            else if (unitTime == 2) tmaxTextBox.Text = String.Format("{0:E}", reader.ReadDouble());

            // x       
            int xCount = reader.ReadInt32();
            // Each grid record holds four doubles and two one-byte booleans, 4 × 8 + 2 = 34 bytes,
            // preceded by an Int32 count. A count of 0 reads nothing more for this axis.
            for (int i = 0; i < xCount; i++)
            {
                double interval = reader.ReadDouble();
                double width = reader.ReadDouble();
                double ratio = reader.ReadDouble();
                bool ne = reader.ReadBoolean();
                double neval = reader.ReadDouble();
                bool pml = reader.ReadBoolean();

                // The same GridConf object goes into xGridList and, formatted for the current
                // length unit, into the combo box, so list index and combo index stay paired only
                // if both started out equally filled.
                GridConf tmp_GridConf = new GridConf(interval, width, ratio, ne, neval, pml);
                xGridList.AddGridConfList(tmp_GridConf);
                // Which formatted string is shown depends on unitLength; for a code outside 0–2
                // the record is still added to xGridList but not to the combo box.
                if (unitLength == 0) xGridComboBox.Items.Add(tmp_GridConf.DataOutmicrom);
                else if (unitLength == 1) xGridComboBox.Items.Add(tmp_GridConf.DataOutmm);
                else if (unitLength == 2) xGridComboBox.Items.Add(tmp_GridConf.DataOut);
            }

            // y       
            int yCount = reader.ReadInt32();
            // The y-axis records have the same 34-byte layout and the same pairing of list and
            // combo box as the x axis.
            for (int i = 0; i < yCount; i++)
            {
                double interval = reader.ReadDouble();
                double width = reader.ReadDouble();
                double ratio = reader.ReadDouble();
                bool ne = reader.ReadBoolean();
                double neval = reader.ReadDouble();
                bool pml = reader.ReadBoolean();

                GridConf tmp_GridConf = new GridConf(interval, width, ratio, ne, neval, pml);
                yGridList.AddGridConfList(tmp_GridConf);
                if (unitLength == 0) yGridComboBox.Items.Add(tmp_GridConf.DataOutmicrom);
                else if (unitLength == 1) yGridComboBox.Items.Add(tmp_GridConf.DataOutmm);
                else if (unitLength == 2) yGridComboBox.Items.Add(tmp_GridConf.DataOut);
            }

            // z       
            int zCount = reader.ReadInt32();
            // The z-axis records repeat the x-axis layout; reading them in x, y, z order is part
            // of the file format.
            for (int i = 0; i < zCount; i++)
            {

                double interval = reader.ReadDouble();
                double width = reader.ReadDouble();
                double ratio = reader.ReadDouble();
                bool ne = reader.ReadBoolean();
                double neval = reader.ReadDouble();
                bool pml = reader.ReadBoolean();

                GridConf tmp_GridConf = new GridConf(interval, width, ratio, ne, neval, pml);
                zGridList.AddGridConfList(tmp_GridConf);
                if (unitLength == 0) zGridComboBox.Items.Add(tmp_GridConf.DataOutmicrom);
                else if (unitLength == 1) zGridComboBox.Items.Add(tmp_GridConf.DataOutmm);
                else if (unitLength == 2) zGridComboBox.Items.Add(tmp_GridConf.DataOut);
            }

            // x方向グリッド線分割パターン選択
            if (reader.ReadBoolean())
            {
                // Each axis stores one boolean for its pattern button; setting Checked to false
                // does not select another button in the group, it only clears this one.
                xGridRadioButton.Checked = true;
            }
            else
            {
                xGridRadioButton.Checked = false;
            }

            // y方向グリッド線分割パターン選択
            if (reader.ReadBoolean())
            {
                yGridRadioButton.Checked = true;
            }
            else
            {
                yGridRadioButton.Checked = false;
            }

            // z方向グリッド線分割パターン選択
            if (reader.ReadBoolean())
            {
                zGridRadioButton.Checked = true;
            }
            else
            {
                zGridRadioButton.Checked = false;
            }

            // 特定要素を除外したFDTD計算
            if (reader.ReadBoolean())
            {
                // The following flags are stored as single booleans and copied directly to their
                // controls in this fixed order.
                NormCheckBox.Checked = true;
            }
            else
            {
                NormCheckBox.Checked = false;
            }

            // 出力する入力ファイル
            if (reader.ReadBoolean())
            {
                checkFileCheckBox.Checked = true;
            }
            else
            {
                checkFileCheckBox.Checked = false;
            }

            // 出力する報告書
            if (reader.ReadBoolean())
            {
                checkRptCheckBox.Checked = true;
            }
            else
            {
                checkRptCheckBox.Checked = false;
            }

            // 2次元解析する
            if (reader.ReadBoolean())
            {
                // The 2D-analysis flag is read before the three plane flags; the plane buttons are
                // restored independently of whether 2D analysis is on.
                calc2dCheckBox.Checked = true;
            }
            else
            {
                calc2dCheckBox.Checked = false;
            }

            // YZ平面
            if (reader.ReadBoolean())
            {
                // YZ, XZ and XY are read as three separate booleans, so a file with more than one
                // true value leaves the last true one checked, by the radio grouping.
                surfYZ2dRadioButton.Checked = true;
            }
            else
            {
                surfYZ2dRadioButton.Checked = false;
            }

            // XZ平面
            if (reader.ReadBoolean())
            {
                surfXZ2dRadioButton.Checked = true;
            }
            else
            {
                surfXZ2dRadioButton.Checked = false;
            }

            // XY平面
            if (reader.ReadBoolean())
            {
                surfXY2dRadioButton.Checked = true;
            }
            else
            {
                surfXY2dRadioButton.Checked = false;
            }


            // surf2d
            double surf2dTmp = reader.ReadDouble();
            // The plane position is stored at the unitLength == 2 scale: 0.0125 with unitLength 1
            // becomes 12.5 and is shown as 1.250000E+001.
            if (unitLength == 0) Surf2dTextBox.Text = String.Format("{0:E}", surf2dTmp * 1000000);
            else if (unitLength == 1) Surf2dTextBox.Text = String.Format("{0:E}", surf2dTmp * 1000);
            else if (unitLength == 2) Surf2dTextBox.Text = String.Format("{0:E}", surf2dTmp);


            // These five radio states are assigned straight from the file. Within a group, a later
            // true value unchecks an earlier one, while a false value leaves the others as they
            // are.
            wallbackedRadioButton.Checked = reader.ReadBoolean();
            transmissionRadioButton.Checked = reader.ReadBoolean();
            GALinearRadioButton.Checked = reader.ReadBoolean();
            GAdBRadioButton.Checked = reader.ReadBoolean();
            GACombiRadioButton.Checked = reader.ReadBoolean();
            // The seven coefficients m1, m2, m3, c1, c2, k1, k2 are shown unscaled, in file order.
            m1GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            m2GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            m3GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            c1GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            c2GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            k1GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            k2GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            // nfCount sizes all twenty-five arrays below, which are allocated fresh, so earlier
            // response data and plot points are replaced rather than extended.
            nfCount = reader.ReadInt32();
            mckFreq = new double[nfCount];
            mckTargetAbs = new double[nfCount];
            mckTargetAbs2 = new double[nfCount];
            mckTargetTrn = new double[nfCount];
            ps_mckTargetAbs = new Point[nfCount];
            ps_mckTargetAbs2 = new Point[nfCount];
            ps_mckTargetTrn = new Point[nfCount];

            mckTargetAbsdB = new double[nfCount];
            mckTargetAbs2dB = new double[nfCount];
            mckTargetTrndB = new double[nfCount];
            ps_mckTargetAbsdB = new Point[nfCount];
            ps_mckTargetAbs2dB = new Point[nfCount];
            ps_mckTargetTrndB = new Point[nfCount];

            mckApproxAbs = new double[nfCount];
            mckApproxAbs2 = new double[nfCount];
            mckApproxTrn = new double[nfCount];
            ps_mckApproxAbs = new Point[nfCount];
            ps_mckApproxAbs2 = new Point[nfCount];
            ps_mckApproxTrn = new Point[nfCount];

            mckApproxAbsdB = new double[nfCount];
            mckApproxAbs2dB = new double[nfCount];
            mckApproxTrndB = new double[nfCount];
            ps_mckApproxAbsdB = new Point[nfCount];
            ps_mckApproxAbs2dB = new Point[nfCount];
            ps_mckApproxTrndB = new Point[nfCount];

            for (int i = 0; i < nfCount; i++)
            {
                // Each frequency point stores seven doubles: the frequency, three target responses
                // and three approximated responses.
                mckFreq[i] = reader.ReadDouble();
                mckTargetAbs[i] = reader.ReadDouble();
                mckTargetAbs2[i] = reader.ReadDouble();
                mckTargetTrn[i] = reader.ReadDouble();
                mckApproxAbs[i] = reader.ReadDouble();
                mckApproxAbs2[i] = reader.ReadDouble();
                mckApproxTrn[i] = reader.ReadDouble();

                // Each response is converted to attenuation in dB as 10·log10(1/x). For example,
                // 0.5 gives 3.01 dB and 0.01 gives 20 dB. Larger responses give smaller dB values.
                if (mckTargetAbs[i] > 0)
                {
                    mckTargetAbsdB[i] = 10.0 * Math.Log10(1.0 / mckTargetAbs[i]);
                }
                else
                {
                    // A zero or negative response has no logarithm, so it gets the value 1000 and
                    // raises GAdBFlag. This method only ever sets the flag, and later it blocks
                    // the dB display modes.
                    GAdBFlag = true;
                    mckTargetAbsdB[i] = 1000.0;
                }

                if (mckTargetAbs2[i] > 0)
                {
                    mckTargetAbs2dB[i] = 10.0 * Math.Log10(1.0 / mckTargetAbs2[i]);
                }
                else
                {
                    GAdBFlag = true;
                    mckTargetAbs2dB[i] = 1000.0;
                }

                if (mckTargetTrn[i] > 0)
                {
                    mckTargetTrndB[i] = 10.0 * Math.Log10(1.0 / mckTargetTrn[i]);
                }
                else
                {
                    GAdBFlag = true;
                    mckTargetTrndB[i] = 1000.0;
                }

                if (mckApproxAbs[i] > 0)
                {
                    mckApproxAbsdB[i] = 10.0 * Math.Log10(1.0 / mckApproxAbs[i]);
                }
                else
                {
                    GAdBFlag = true;
                    mckApproxAbsdB[i] = 1000.0;
                }

                if (mckApproxAbs2[i] > 0)
                {
                    mckApproxAbs2dB[i] = 10.0 * Math.Log10(1.0 / mckApproxAbs2[i]);
                }
                else
                {
                    GAdBFlag = true;
                    mckApproxAbs2dB[i] = 1000.0;
                }

                if (mckApproxTrn[i] > 0)
                {
                    mckApproxTrndB[i] = 10.0 * Math.Log10(1.0 / mckApproxTrn[i]);
                }
                else
                {
                    GAdBFlag = true;
                    mckApproxTrndB[i] = 1000.0;
                }
            }

            if (unitFreq == 1)
            {
                // The smallest and largest frequencies, divided according to unitFreq, are passed
                // through searchMinFreq and searchMaxFreq to get the axis bounds. The largest dB
                // value of each target curve goes through searchMaxdB to set the vertical scale.
                minFreq = searchMinFreq(double_array_min_func(mckFreq));
                maxFreq = searchMaxFreq(double_array_max_func(mckFreq));
                maxAbsdB = searchMaxdB(double_array_max_func(mckTargetAbsdB));
                maxAbs2dB = searchMaxdB(double_array_max_func(mckTargetAbs2dB));
                maxTrndB = searchMaxdB(double_array_max_func(mckTargetTrndB));
            }
            else if (unitFreq == 2)
            {
                minFreq = searchMinFreq(double_array_min_func(mckFreq) / 1000);
                maxFreq = searchMaxFreq(double_array_max_func(mckFreq) / 1000);
                maxAbsdB = searchMaxdB(double_array_max_func(mckTargetAbsdB));
                maxAbs2dB = searchMaxdB(double_array_max_func(mckTargetAbs2dB));
                maxTrndB = searchMaxdB(double_array_max_func(mckTargetTrndB));
            }
            else if (unitFreq == 3)
            {
                minFreq = searchMinFreq(double_array_min_func(mckFreq) / 1000000);
                maxFreq = searchMaxFreq(double_array_max_func(mckFreq) / 1000000);
                maxAbsdB = searchMaxdB(double_array_max_func(mckTargetAbsdB));
                maxAbs2dB = searchMaxdB(double_array_max_func(mckTargetAbs2dB));
                maxTrndB = searchMaxdB(double_array_max_func(mckTargetTrndB));
            }

            for (int i = 0; i < nfCount; i++)
            {
                // X is placed on a log2 axis between minFreq and maxFreq. With minFreq 100,
                // maxFreq 1600, a width of 400 and f = 400, the result is log2(4) × 400 / log2(16)
                // = 2 × 400 / 4 = 200.
                ps_mckTargetAbs[i].X = (int)(Math.Log(mckFreq[i] / minFreq, 2) * (double)pictureBox4.Size.Width / Math.Log(maxFreq / minFreq, 2)); // 横軸の倍率調整
                ps_mckTargetAbsdB[i].X = (int)(Math.Log(mckFreq[i] / minFreq, 2) * (double)pictureBox4.Size.Width / Math.Log(maxFreq / minFreq, 2));
                // Linear responses map 0 to the bottom edge and 1 to the top. With a height of 200
                // and a value of 0.25, Y = 200 − 50 = 150. Values above 1 give negative Y, which
                // is above the box.
                ps_mckTargetAbs[i].Y = (pictureBox4.Size.Height - (int)(mckTargetAbs[i] * (double)(pictureBox4.Size.Height))); // 縦軸の倍率調整
                // dB values are scaled by maxAbsdB, so a value equal to maxAbsdB reaches the top
                // edge. The 1000 sentinel can land far outside the box.
                ps_mckTargetAbsdB[i].Y = (pictureBox4.Size.Height - (int)(mckTargetAbsdB[i] * (double)(pictureBox4.Size.Height) / maxAbsdB)); // 縦軸の倍率調整
                // Points for the second absorption curve and the transmission curve are computed
                // only in transmission mode; otherwise those arrays keep their zeroed Point
                // values.
                if (transmissionRadioButton.Checked)
                {
                    ps_mckTargetAbs2[i].X = (int)(Math.Log(mckFreq[i] / minFreq, 2) * (double)pictureBox8.Size.Width / Math.Log(maxFreq / minFreq, 2)); // 横軸の倍率調整
                    ps_mckTargetAbs2dB[i].X = (int)(Math.Log(mckFreq[i] / minFreq, 2) * (double)pictureBox8.Size.Width / Math.Log(maxFreq / minFreq, 2));
                    ps_mckTargetAbs2[i].Y = (pictureBox8.Size.Height - (int)(mckTargetAbs2[i] * (double)(pictureBox8.Size.Height))); // 縦軸の倍率調整
                    ps_mckTargetAbs2dB[i].Y = (pictureBox8.Size.Height - (int)(mckTargetAbs2dB[i] * (double)(pictureBox8.Size.Height) / maxAbs2dB)); // 縦軸の倍率調整

                    ps_mckTargetTrn[i].X = (int)(Math.Log(mckFreq[i] / minFreq, 2) * (double)pictureBox5.Size.Width / Math.Log(maxFreq / minFreq, 2)); // 横軸の倍率調整
                    ps_mckTargetTrndB[i].X = (int)(Math.Log(mckFreq[i] / minFreq, 2) * (double)pictureBox5.Size.Width / Math.Log(maxFreq / minFreq, 2));
                    ps_mckTargetTrn[i].Y = (pictureBox5.Size.Height - (int)(mckTargetTrn[i] * (double)(pictureBox5.Size.Height))); // 縦軸の倍率調整
                    ps_mckTargetTrndB[i].Y = (pictureBox5.Size.Height - (int)(mckTargetTrndB[i] * (double)(pictureBox5.Size.Height) / maxTrndB)); // 縦軸の倍率調整
                }
            }



            // The approximated curves use exactly the same mappings and bounds as the targets, so
            // both sets of points line up on the same axes in each box.
            for (int i = 0; i < nfCount; i++)
            {
                ps_mckApproxAbs[i].X = (int)(Math.Log(mckFreq[i] / minFreq, 2) * (double)pictureBox4.Size.Width / Math.Log(maxFreq / minFreq, 2)); // 横軸の倍率調整
                ps_mckApproxAbsdB[i].X = (int)(Math.Log(mckFreq[i] / minFreq, 2) * (double)pictureBox4.Size.Width / Math.Log(maxFreq / minFreq, 2));
                ps_mckApproxAbs[i].Y = (pictureBox4.Size.Height - (int)(mckApproxAbs[i] * (double)(pictureBox4.Size.Height))); // 縦軸の倍率調整
                ps_mckApproxAbsdB[i].Y = (pictureBox4.Size.Height - (int)(mckApproxAbsdB[i] * (double)(pictureBox4.Size.Height) / maxAbsdB)); // 縦軸の倍率調整

                if (transmissionRadioButton.Checked)
                {
                    ps_mckApproxAbs2[i].X = (int)(Math.Log(mckFreq[i] / minFreq, 2) * (double)pictureBox8.Size.Width / Math.Log(maxFreq / minFreq, 2)); // 横軸の倍率調整
                    ps_mckApproxAbs2dB[i].X = (int)(Math.Log(mckFreq[i] / minFreq, 2) * (double)pictureBox8.Size.Width / Math.Log(maxFreq / minFreq, 2));
                    ps_mckApproxAbs2[i].Y = (pictureBox8.Size.Height - (int)(mckApproxAbs2[i] * (double)(pictureBox8.Size.Height))); // 縦軸の倍率調整
                    ps_mckApproxAbs2dB[i].Y = (pictureBox8.Size.Height - (int)(mckApproxAbs2dB[i] * (double)(pictureBox8.Size.Height) / maxAbs2dB)); // 縦軸の倍率調整

                    ps_mckApproxTrn[i].X = (int)(Math.Log(mckFreq[i] / minFreq, 2) * (double)pictureBox5.Size.Width / Math.Log(maxFreq / minFreq, 2)); // 横軸の倍率調整
                    ps_mckApproxTrndB[i].X = (int)(Math.Log(mckFreq[i] / minFreq, 2) * (double)pictureBox5.Size.Width / Math.Log(maxFreq / minFreq, 2));
                    ps_mckApproxTrn[i].Y = (pictureBox5.Size.Height - (int)(mckApproxTrn[i] * (double)(pictureBox5.Size.Height))); // 縦軸の倍率調整
                    ps_mckApproxTrndB[i].Y = (pictureBox5.Size.Height - (int)(mckApproxTrndB[i] * (double)(pictureBox5.Size.Height) / maxTrndB)); // 縦軸の倍率調整
                }
            }

            if (unitFreq == 1)
            {
                // The "{0:0}" format rounds to a whole number, so 1234.6 shows as 1235; the same
                // pair of bounds labels all three plots.
                absMinLabel.Text = String.Format("{0:0}", minFreq);
                absMaxLabel.Text = String.Format("{0:0}", maxFreq);
                abs2MinLabel.Text = String.Format("{0:0}", minFreq);
                abs2MaxLabel.Text = String.Format("{0:0}", maxFreq);
                trnMinLabel.Text = String.Format("{0:0}", minFreq);
                trnMaxLabel.Text = String.Format("{0:0}", maxFreq);
            }
            else if (unitFreq == 2)
            {
                absMinLabel.Text = String.Format("{0:0}", minFreq / 1000);
                absMaxLabel.Text = String.Format("{0:0}", maxFreq / 1000);
                abs2MinLabel.Text = String.Format("{0:0}", minFreq / 1000);
                abs2MaxLabel.Text = String.Format("{0:0}", maxFreq / 1000);
                trnMinLabel.Text = String.Format("{0:0}", minFreq / 1000);
                trnMaxLabel.Text = String.Format("{0:0}", maxFreq / 1000);

            }
            else if (unitFreq == 3)
            {
                absMinLabel.Text = String.Format("{0:0}", minFreq / 1000000);
                absMaxLabel.Text = String.Format("{0:0}", maxFreq / 1000000);
                abs2MinLabel.Text = String.Format("{0:0}", minFreq / 1000000);
                abs2MaxLabel.Text = String.Format("{0:0}", maxFreq / 1000000);
                trnMinLabel.Text = String.Format("{0:0}", minFreq / 1000000);
                trnMaxLabel.Text = String.Format("{0:0}", maxFreq / 1000000);
            }

            // In linear mode the top of each vertical axis is labelled 1, matching the 0-to-1
            // mapping of the linear points.
            if (GALinearRadioButton.Checked)
            {
                absValueMaxLabel.Text = String.Format("{0:0}", 1);
                abs2ValueMaxLabel.Text = String.Format("{0:0}", 1);
                trnValueMaxLabel.Text = String.Format("{0:0}", 1);
            }
            else if (GAdBRadioButton.Checked)
            {
                // The dB mode is usable only if no response was zero or negative. Otherwise the
                // form falls back to the linear button and tells the user why, and the maximum
                // labels are left unchanged.
                if (GAdBFlag)
                {
                    GALinearRadioButton.Checked = true;
                    MessageBox.Show("The data contains zero", "dB expression can not be available");
                }
                else
                {
                    absValueMaxLabel.Text = String.Format("{0:0}", maxAbsdB);
                    abs2ValueMaxLabel.Text = String.Format("{0:0}", maxAbs2dB);
                    trnValueMaxLabel.Text = String.Format("{0:0}", maxTrndB);
                }
            }
            else if (GACombiRadioButton.Checked)
            {
                // Combined mode shows linear absorption axes but a dB transmission axis, so it is
                // also refused when any value forced the 1000 sentinel.
                if (GAdBFlag)
                {
                    GALinearRadioButton.Checked = true;
                    MessageBox.Show("The data contains zero", "dB expression can not be available");
                }
                else
                {
                    absValueMaxLabel.Text = String.Format("{0:0}", 1);
                    abs2ValueMaxLabel.Text = String.Format("{0:0}", 1);
                    trnValueMaxLabel.Text = String.Format("{0:0}", maxTrndB);
                }
            }

            // The plot boxes are repainted once all point arrays and labels are set. pictureBox8
            // and pictureBox5 are repainted only in transmission mode, the same condition under
            // which their points were computed.
            pictureBox4.Refresh();
            if (transmissionRadioButton.Checked)
            {
                pictureBox8.Refresh();
                pictureBox5.Refresh();
            }

            // The GA parameters are read after the plots because that is where the file stores
            // them; they go only into fields, not controls.
            gaBitLength = reader.ReadInt32();
            numberOfParents = reader.ReadInt32();
            numberOfChildren = reader.ReadInt32();
            mutationRatio = reader.ReadDouble();
            generationMax = reader.ReadInt32();
            mMin = reader.ReadDouble();
            mMax = reader.ReadDouble();
            cMin = reader.ReadDouble();
            cMax = reader.ReadDouble();
            kMin = reader.ReadDouble();
            kMax = reader.ReadDouble();
            combiRatio = reader.ReadDouble();

            // GAreadFlag takes the stored boolean directly.
            if (reader.ReadBoolean()) GAreadFlag = true;
            else GAreadFlag = false;

            // distex
            if (reader.ReadBoolean()) distexCheckBox.Checked = true;
            else distexCheckBox.Checked = false;


            // 点電源の場所
            double sourcePointX = reader.ReadDouble(), sourcePointY = reader.ReadDouble(), sourcePointZ = reader.ReadDouble();
            // The source coordinates stay at the unitLength == 2 scale in sourcePoint, and only
            // the text boxes are scaled: x = 0.002 with unitLength 0 shows as 2.000000E+003.
            if (unitLength == 0)
            {
                sourceXTextBox.Text = String.Format("{0:E}", sourcePointX * 1000000);
                sourceYTextBox.Text = String.Format("{0:E}", sourcePointY * 1000000);
                sourceZTextBox.Text = String.Format("{0:E}", sourcePointZ * 1000000);
            }
            else if (unitLength == 1)
            {
                sourceXTextBox.Text = String.Format("{0:E}", sourcePointX * 1000);
                sourceYTextBox.Text = String.Format("{0:E}", sourcePointY * 1000);
                sourceZTextBox.Text = String.Format("{0:E}", sourcePointZ * 1000);
            }
            else if (unitLength == 2)
            {
                sourceXTextBox.Text = String.Format("{0:E}", sourcePointX);
                sourceYTextBox.Text = String.Format("{0:E}", sourcePointY);
                sourceZTextBox.Text = String.Format("{0:E}", sourcePointZ);
            }

            // 波源の点電源
            sourcePoint = new Point3D(sourcePointX, sourcePointY, sourcePointZ);

            // 波源形状
            sourceSel = reader.ReadInt32();
            // The shape code picks one of seven buttons. Code 0 also disables the distex check box
            // while keeping the value just read into it. Codes outside 0–6 change no button and
            // leave its Enabled state unchanged.
            switch (sourceSel)
            {
                case 0: // 点電流源
                    ssRadioButton.Checked = true;
                    distexCheckBox.Enabled = false;
                    break;
                case 1:
                    xpRadioButton.Checked = true;
                    distexCheckBox.Enabled = true;
                    break;
                case 2:
                    xmRadioButton.Checked = true;
                    distexCheckBox.Enabled = true;
                    break;
                case 3:
                    ypRadioButton.Checked = true;
                    distexCheckBox.Enabled = true;
                    break;
                case 4:
                    ymRadioButton.Checked = true;
                    distexCheckBox.Enabled = true;
                    break;
                case 5:
                    zpRadioButton.Checked = true;
                    distexCheckBox.Enabled = true;
                    break;
                case 6:
                    zmRadioButton.Checked = true;
                    distexCheckBox.Enabled = true;
                    break;
            }

            // sourceParamChanging is held true only while the source text boxes are written and is
            // cleared before the label setup and sourceUpdate.
            sourceParamChanging = true;

            // tへの波源入力
            mul = reader.ReadDouble();
            // Source fields come in the order mul, at, t0, tdr, signalType; tdr later gives the
            // length of the sampled waveform tin.
            at = reader.ReadDouble();
            t0 = reader.ReadDouble();
            tdr = reader.ReadInt32();
            signalType = reader.ReadInt32();

            // For signal type 2 both mul and at are frequencies (labelled fl and fh below), so
            // both are divided by the frequency unit: 20000 with unitFreq 2 shows as
            // 2.000000E+001.
            if (signalType == 2)
            {
                if (unitFreq == 1)
                {
                    sourceMulTextBox.Text = String.Format("{0:E}", mul);
                    sourceAtTextBox.Text = String.Format("{0:E}", at);
                }
                else if (unitFreq == 2)
                {
                    sourceMulTextBox.Text = String.Format("{0:E}", mul / 1000);
                    sourceAtTextBox.Text = String.Format("{0:E}", at / 1000);
                }
                else if (unitFreq == 3)
                {
                    sourceMulTextBox.Text = String.Format("{0:E}", mul / 1000000);
                    sourceAtTextBox.Text = String.Format("{0:E}", at / 1000000);
                }
            }
            else if (signalType == 3)
            {
                // For signal type 3 mul is an amplitude shown unscaled, and only at, a frequency
                // labelled f, follows the frequency unit.
                sourceMulTextBox.Text = String.Format("{0:E}", mul);
                if (unitFreq == 1)
                {
                    sourceAtTextBox.Text = String.Format("{0:E}", at);
                }
                else if (unitFreq == 2)
                {
                    sourceAtTextBox.Text = String.Format("{0:E}", at / 1000);
                }
                else if (unitFreq == 3)
                {
                    sourceAtTextBox.Text = String.Format("{0:E}", at / 1000000);
                }
            }
            else
            {
                // All other signal types show mul and at without any unit scaling.
                sourceMulTextBox.Text = String.Format("{0:E}", mul);
                sourceAtTextBox.Text = String.Format("{0:E}", at);

            }
            // t0 is scaled by the time unit for every signal type, even type 3, which hides its
            // box.
            if (unitTime == 0) sourceT0TextBox.Text = String.Format("{0:E}", t0 * 1000000);
            else if (unitTime == 1) sourceT0TextBox.Text = String.Format("{0:E}", t0 * 1000);
            else if (unitTime == 2) sourceT0TextBox.Text = String.Format("{0:E}", t0);

            sourceParamChanging = false;

            // Type 0 hides all three parameter rows and blanks their captions; no unit labels are
            // set.
            if (signalType == 0)
            {
                mulLabel.Visible = false;
                atLabel.Visible = false;
                t0Label.Visible = false;
                mulLabel.Text = "";
                atLabel.Text = "";
                t0Label.Text = "";

                sourceMulTextBox.Visible = false;
                sourceAtTextBox.Visible = false;
                sourceT0TextBox.Visible = false;

                mulUnitLabel.Visible = false;
                atUnitLabel.Visible = false;
                t0UnitLabel.Visible = false;
            }
            else if (signalType == 1)
            {
                mulLabel.Visible = true;
                atLabel.Visible = true;
                t0Label.Visible = true;
                mulLabel.Text = "m :";
                atLabel.Text = "a :";
                t0Label.Text = "t0 :";

                sourceMulTextBox.Visible = true;
                sourceAtTextBox.Visible = true;
                sourceT0TextBox.Visible = true;

                mulUnitLabel.Visible = true;
                // The amplitude unit depends on ssRadioButton, which the shape switch above has
                // just set, so that switch must run before this block.
                if (ssRadioButton.Checked)
                {
                    mulUnitLabel.Text = "[N/m^2]";
                }
                else
                {
                    mulUnitLabel.Text = "[N]";
                }

                atUnitLabel.Visible = false;
                t0UnitLabel.Visible = true;
            }
            else if (signalType == 2)
            {
                mulLabel.Visible = true;
                atLabel.Visible = true;
                t0Label.Visible = true;
                // Type 2 captions both rows as frequency bounds and shows all three unit labels.
                mulLabel.Text = "fl :";
                atLabel.Text = "fh :";
                t0Label.Text = "t0 :";

                sourceMulTextBox.Visible = true;
                sourceAtTextBox.Visible = true;
                sourceT0TextBox.Visible = true;

                mulUnitLabel.Visible = true;
                atUnitLabel.Visible = true;
                t0UnitLabel.Visible = true;
            }
            else if (signalType == 3)
            {
                mulLabel.Visible = true;
                atLabel.Visible = true;
                // Type 3 has no t0, so its caption, box and unit label are hidden while m and f
                // stay visible.
                t0Label.Visible = false;
                mulLabel.Text = "m :";
                atLabel.Text = "f :";
                t0Label.Text = "";

                sourceMulTextBox.Visible = true;
                sourceAtTextBox.Visible = true;
                sourceT0TextBox.Visible = false;

                mulUnitLabel.Visible = true;
                if (ssRadioButton.Checked)
                {
                    mulUnitLabel.Text = "[N/m^2]";
                }
                else
                {
                    mulUnitLabel.Text = "[N]";
                }

                atUnitLabel.Visible = true;
                t0UnitLabel.Visible = false;
            }

            // tin holds exactly tdr samples; a count of 0 gives an empty array and reads nothing.
            tin = new double[tdr];
            for (int i = 0; i < tdr; i++)
            {
                tin[i] = reader.ReadDouble();
            }



            // 保存された任意関数の読み込み
            ntCount = reader.ReadInt32();
            // The user-defined waveform is stored as ntCount pairs of (time, value), read pair by
            // pair into two parallel arrays of the same length.
            readT = new double[ntCount];
            readTin = new double[ntCount];

            for (int i = 0; i < ntCount; i++)
            {
                readT[i] = reader.ReadDouble();
                readTin[i] = reader.ReadDouble();
            }

            // sourceUpdate runs only after every source field, tin and the stored waveform have
            // been loaded.
            sourceUpdate();

            // ビューの選択
            if (reader.ReadBoolean()) matlabparaviewRadioButton.Checked = true;
            // Only a true value changes a view button, so if all three are false the current
            // selection stays.
            if (reader.ReadBoolean()) matlabRadioButton.Checked = true;
            if (reader.ReadBoolean()) paraviewRadioButton.Checked = true;

            // 観測点
            int rptListCount = reader.ReadInt32();
            // Each receive point is an Int32 id followed by x, y and z. Entries are appended to
            // rptList, and the later display loop indexes it from 0, so labels match the entries
            // read here only if the list started empty.
            for (int i = 0; i < rptListCount; i++)
            {
                int rpt_n = reader.ReadInt32();
                double rpt_x = reader.ReadDouble(), rpt_y = reader.ReadDouble(), rpt_z = reader.ReadDouble();
                Point3D rpt_pt = new Point3D(rpt_x, rpt_y, rpt_z);
                receivePoint3D rpt = new receivePoint3D(rpt_n, rpt_pt);
                rptList.Add(rpt);
            }

            // Set Pass Abs
            int srfListCount = reader.ReadInt32();
            // Each receive plane is an Int32 id and one coordinate; they are appended to srfList
            // with the same start-from-empty requirement as rptList.
            for (int i = 0; i < srfListCount; i++)
            {
                int srf_n = reader.ReadInt32();
                double srf_val = reader.ReadDouble();
                receiveSurf rpt = new receiveSurf(srf_n, srf_val);
                srfList.Add(rpt);
            }

            // data save frame
            dframeTextBox.Text = String.Format("{0:0}", reader.ReadInt32());

            // data save plane frame
            dpframeTextBox.Text = String.Format("{0:0}", reader.ReadInt32());

            // data save ratio
            ratioTextBox.Text = String.Format("{0:0}", reader.ReadInt32());


            // 吸収面の情報読み込み
            int absListCount = reader.ReadInt32();
            // Each absorbing-surface record holds four corner points (12 doubles), four Int32
            // material numbers, the ten doubles described at their reads, a length-prefixed string
            // and two Int32 values.
            for (int i = 0; i < absListCount; i++)
            {
                Point3D pt1 = new Point3D(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble());
                Point3D pt2 = new Point3D(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble());
                Point3D pt3 = new Point3D(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble());
                Point3D pt4 = new Point3D(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble());
                int matnum1 = reader.ReadInt32(), matnum2 = reader.ReadInt32(), matnum3 = reader.ReadInt32(), matnum4 = reader.ReadInt32();

                double absorptionRatio = reader.ReadDouble(); // 遮蔽率

                double GApMin = reader.ReadDouble(); // GA結果
                double GApMax = reader.ReadDouble();

                double GAmMin = reader.ReadDouble();
                double GAmMax = reader.ReadDouble();

                double GAcMin = reader.ReadDouble();
                double GAcMax = reader.ReadDouble();

                double GAkMin = reader.ReadDouble();
                double GAkMax = reader.ReadDouble();
                double GAk2 = reader.ReadDouble(); // writeData writes ten doubles a surface (mck7 last)

                // ReadString reads BinaryReader's length-prefixed string, so its byte length is
                // not fixed.
                string absListMat = reader.ReadString(); // 吸収面情報

                int pmlFlag = reader.ReadInt32();
                int pmlNum = reader.ReadInt32();

                // The material numbers go to RecSurf in the order 2, 3, 1, 4 rather than read
                // order; any change here must keep that argument order.
                RecSurf rptlist = new RecSurf(pt1, pt2, pt3, pt4, matnum2, matnum3
                                , matnum1, matnum4, absorptionRatio
                                , GApMin, GApMax, GAmMin, GAmMax, GAcMin, GAcMax, GAkMin, GAkMax, GAk2
                                , absListMat, pmlFlag, pmlNum);
                surfList.AddAbsRecSurfList(rptlist);
                // Surfaces whose material string starts with "PML" are stored but not listed.
                // Shown entries use the loop index i, so the visible numbers skip PML surfaces,
                // and SelectRecSurf(i) relies on surfList having started empty.
                if (!absListMat.StartsWith("PML"))
                {
                    if (unitLength == 0) SurfListListBox.Items.Add(i.ToString() + " : " + surfList.SelectRecSurf(i).matName + ' ' + surfList.SelectRecSurf(i).DataOutmicrom);
                    else if (unitLength == 1) SurfListListBox.Items.Add(i.ToString() + " : " + surfList.SelectRecSurf(i).matName + ' ' + surfList.SelectRecSurf(i).DataOutmm);
                    else if (unitLength == 2) SurfListListBox.Items.Add(i.ToString() + " : " + surfList.SelectRecSurf(i).matName + ' ' + surfList.SelectRecSurf(i).DataOut);
                }
            }

            // Receive points are listed only now, after the surface block, using the lengths read
            // earlier.
            for (int i = 0; i < rptListCount; i++)
            {
                string rptListString = "";
                if (unitLength == 0)
                {
                    // Coordinates are scaled to the length unit and shown with three decimals: x =
                    // 0.0015 with unitLength 1 gives "x=1.500". The entry's text s is appended
                    // into the format string itself.
                    rptListString = String.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptList[i].s,
                        rptList[i].pt.x * 1000000, rptList[i].pt.y * 1000000, rptList[i].pt.z * 1000000);
                }
                else if (unitLength == 1)
                {
                    rptListString = String.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptList[i].s,
                        rptList[i].pt.x * 1000, rptList[i].pt.y * 1000, rptList[i].pt.z * 1000);
                }
                else if (unitLength == 2)
                {
                    rptListString = String.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptList[i].s,
                        rptList[i].pt.x, rptList[i].pt.y, rptList[i].pt.z);
                }

                receiveComboBox.Items.Add(i + " : " + rptListString);
            }

            for (int i = 0; i < srfListCount; i++)
            {
                string srfListString = "";
                if (unitLength == 0)
                {
                    // sInt 0, 1 or 2 gives the x, y or z prefix. Any other value, or a length unit
                    // outside 0–2, leaves the string empty, but an entry is still added.
                    if (srfList[i].sInt == 0) srfListString = String.Format("x={0:0.000} : " + srfList[i].s, srfList[i].val * 1000000);
                    else if (srfList[i].sInt == 1) srfListString = String.Format("y={0:0.000} : " + srfList[i].s, srfList[i].val * 1000000);
                    else if (srfList[i].sInt == 2) srfListString = String.Format("z={0:0.000} : " + srfList[i].s, srfList[i].val * 1000000);
                }
                else if (unitLength == 1)
                {
                    if (srfList[i].sInt == 0) srfListString = String.Format("x={0:0.000} : " + srfList[i].s, srfList[i].val * 1000);
                    else if (srfList[i].sInt == 1) srfListString = String.Format("y={0:0.000} : " + srfList[i].s, srfList[i].val * 1000);
                    else if (srfList[i].sInt == 2) srfListString = String.Format("z={0:0.000} : " + srfList[i].s, srfList[i].val * 1000);
                }
                else if (unitLength == 2)
                {
                    if (srfList[i].sInt == 0) srfListString = String.Format("x={0:0.000} : " + srfList[i].s, srfList[i].val);
                    else if (srfList[i].sInt == 1) srfListString = String.Format("y={0:0.000} : " + srfList[i].s, srfList[i].val);
                    else if (srfList[i].sInt == 2) srfListString = String.Format("z={0:0.000} : " + srfList[i].s, srfList[i].val);
                }

                // Each combo entry is prefixed with its position in srfList, so combo index and
                // list index match.
                surfComboBox.Items.Add(i + " : " + srfListString);
            }


            // 材料の個数読み込み
            absListCount = reader.ReadInt32();

            // absListCount is reused for the material count. Each material record holds two
            // strings, 35 doubles and one Int32 (na), in the order passed to MatConst.
            for (int i = 0; i < absListCount; i++)
            {
                // 材料データ読み込み
                string matname = reader.ReadString(); // matConstList.nameMat
                string matcomment = reader.ReadString(); // matConstList.commentMat
                double ao = reader.ReadDouble();
                double al = reader.ReadDouble();
                double an = reader.ReadDouble();
                double bo = reader.ReadDouble();
                double bl = reader.ReadDouble();
                double bn = reader.ReadDouble();
                double co = reader.ReadDouble();
                double cl = reader.ReadDouble();
                double cn = reader.ReadDouble();
                double do1 = reader.ReadDouble();
                double dl = reader.ReadDouble();
                double dn = reader.ReadDouble();
                double eo = reader.ReadDouble();
                double el = reader.ReadDouble();
                double en = reader.ReadDouble();
                double ep = reader.ReadDouble();
                double ful = reader.ReadDouble();
                double fun = reader.ReadDouble();
                double fvl = reader.ReadDouble();
                double fvn = reader.ReadDouble();
                double guL = reader.ReadDouble();
                double guN = reader.ReadDouble();
                double gvL1 = reader.ReadDouble();
                double gvL2 = reader.ReadDouble();
                double gvN = reader.ReadDouble();
                double hvL = reader.ReadDouble();
                double hvN = reader.ReadDouble();
                double iL = reader.ReadDouble();
                double iN = reader.ReadDouble();
                double jL = reader.ReadDouble();
                double jN = reader.ReadDouble();
                double kL = reader.ReadDouble();
                double kN = reader.ReadDouble();
                double lL = reader.ReadDouble();
                double lN = reader.ReadDouble();
                // na is the last field of a material record; the next record starts with its name
                // string.
                int na = reader.ReadInt32();

                //以下均一でない物体
                MatConst rptlist = new MatConst(matname, matcomment, ao, al, an, bo, bl, bn, co, cl, cn, do1, dl, dn, eo, el, en, ep, ful, fun, fvl, fvn
                                                                   , guL, guN, gvL1, gvL2, gvN, hvL, hvN, iL, iN, jL, jN, kL, kN, lL, lN, na);
                matConstList.AddMatConstList(rptlist);
            }



            // PMLの読み込み、保存
            absListCount = reader.ReadInt32();

            // Each PML box holds two strings, six Int32 values, three doubles, three Int32 values
            // and three doubles, read in that order and passed to PMLBox in the same order.
            for (int i = 0; i < absListCount; i++)
            {
                string name = reader.ReadString();
                string comment = reader.ReadString();
                int pmlSheet = reader.ReadInt32();
                int pmlMatXYZ = reader.ReadInt32();
                int pmlNe = reader.ReadInt32();
                int pmlOTP = reader.ReadInt32();
                int pmlX0 = reader.ReadInt32();
                int pmlXW = reader.ReadInt32();
                double pmlm = reader.ReadDouble();
                double pmlmA = reader.ReadDouble();
                double pmlSigma = reader.ReadDouble();
                int n = reader.ReadInt32();
                int np = reader.ReadInt32();
                int npA = reader.ReadInt32();
                double mA = reader.ReadDouble();
                double sigma = reader.ReadDouble();
                double ratio = reader.ReadDouble();
                PMLBox rptlist = new PMLBox(name, comment, pmlSheet, pmlMatXYZ, pmlNe, pmlOTP, pmlX0, pmlXW, pmlm, pmlmA
                                               , pmlSigma, n, np, npA, mA, sigma, ratio);
                pmlBoxList.AddPMLBoxList(rptlist);
            }

            // 各点の材料情報読み込み
            absListCount = reader.ReadInt32();

            // The final block lists one material name per point. Every name goes into matList,
            // including PML names.
            for (int i = 0; i < absListCount; i++)
            {
                string tempMat = reader.ReadString();

                matList.AddStringList(tempMat);

                // 吸収のみの場合（吸収率からやめます）
                if (!(tempMat.StartsWith("PML")))
                {
                    // Numbers here come from the list box's current count, so shown entries stay
                    // consecutive even though PML names are skipped, unlike the surface list,
                    // which uses the loop index.
                    MatListListBox.Items.Add(MatListListBox.Items.Count + " : " + tempMat);
                }
            }
        }
    }
}
