/*
 * Restores a saved simulation setup from a binary stream into the main form: unit choices,
 * frequency and time ranges, the x, y and z grid lists, 2D and output options, target and
 * approximate response curves with their plot points, optimisation settings, the source,
 * receivers, surfaces, material constants, PML boxes and material names. Every value comes from
 * one BinaryReader in a single fixed sequence, so the order of reads is the file layout and any
 * change to it must be matched wherever these files are written. The three unit codes are read
 * first because later branches use them to pick scale factors and display texts. Results go
 * straight into form controls and shared fields, which the picture boxes and sourceUpdate then
 * draw on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace FDTD_INTERFACE
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Reads front to back with no seeking or look-ahead. If the stream ends early,
        /// BinaryReader throws EndOfStreamException part-way through, and the controls and lists
        /// already filled keep what they received. Several lists and list boxes are added to rather
        /// than replaced, while the response arrays are always allocated anew.
        /// </summary>
        private void readData10100(FileStream fileStream, BinaryReader reader)
        {
            // Scratch variables hold one record at a time and are reused across sections. For
            // example, d1 and d2 first count grid loops and are later reused as PML box fields.
            int d1, d2;
            double grid, minGrid, maxGrid;
            bool gridChk, resultGridChk;
            double positionTemp;
            int matListNum;
            double paraa = 0, paraWa = 0;
            string w0;
            int gANum;
            int rptNum;
            int pNum;
            double pVal;
            receivePoint3D RP3D;
            receiveSurf RPS;
            int nStep;
            int volListNum;
            double width;
            double dx, dy, dz;
            int n1, n2, n3;
            int pmlNum;
            string matName;
            int matTypeN, volTypeN;
            PMLBox pmlb;
            RecSurf rs;
            double ptX, ptY, ptZ;
            Point3D pt1, pt2, pt3, pt4;
            int surfInt1, surfInt2, surfInt3, surfInt4, surfInt5, surfInt6;
            double surfVal0, surfVal1, surfVal2, surfVal3, surfVal4, surfVal5, surfVal6, surfVal7, surfVal8, surfVal9;
            double paramFc, paramR;
            double paramGp0, paramGp1, paramGp2, paramGp3, paramGp4;
            double paramAlp0, paramAlp1, paramAlp2, paramAlp3, paramAlp4;
            double paramBet0, paramBet1, paramBet2, paramBet3, paramBet4;
            double paramKap0, paramKap1, paramKap2, paramKap3, paramKap4;
            double paramSig, paramSi2, paramD;
            double paramVoig0, paramVoig1, paramVoig2, paramVoig3, paramVoig4;
            double paramTleq0, paramTleq1, paramTleq2, paramTleq3, paramTleq4;
            int typeMat;

            // The length code is a single byte. Codes 0, 1 and 2 select a radio button. Any other
            // value selects none, and every later unitLength branch then writes no text and adds
            // no list or combo entry.
            unitLength = reader.ReadByte();

            if (unitLength == 0)
            {
                lengthMicromRadioButton.Checked = true;
            }
            else if (unitLength == 1)
            {
                lengthMmRadioButton.Checked = true;
            }
            else if (unitLength == 2)
            {
                lengthMRadioButton.Checked = true;
            }

            // The time code is one byte using the same 0, 1 and 2 scheme. It decides the factor
            // applied to dt, tmax and t0.
            unitTime = reader.ReadByte();

            if (unitTime == 0)
            {
                timeMicrosRadioButton.Checked = true;
            }
            else if (unitTime == 1)
            {
                timeMsRadioButton.Checked = true;
            }
            else if (unitTime == 2)
            {
                timeSRadioButton.Checked = true;
            }

            // The frequency code runs from 1 to 3, not from 0 like the length and time codes.
            unitFreq = reader.ReadByte();

            if (unitFreq == 1)
            {
                freqHzRadioButton.Checked = true;
            }
            else if (unitFreq == 2)
            {
                freqKHzRadioButton.Checked = true;
            }
            else if (unitFreq == 3)
            {
                freqMHzRadioButton.Checked = true;
            }

            // The ReadDouble calls sit inside the branches, so the stream must hold a unitFreq of
            // 1, 2 or 3 for the reads that follow to stay in step. The stored value is divided by
            // 1000 for code 2 and by 1000000 for code 3. For example, a stored 2.5e6 shown under
            // code 2 becomes 2.500000E+003 in a culture that uses a period as the decimal
            // separator.
            if (unitFreq == 1)
            {
                minFreqTextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            }
            else if (unitFreq == 2)
            {
                minFreqTextBox.Text = String.Format("{0:E}", reader.ReadDouble() / 1000.0);
            }
            else if (unitFreq == 3)
            {
                minFreqTextBox.Text = String.Format("{0:E}", reader.ReadDouble() / 1000000.0);
            }
            if (unitFreq == 1)
            {
                maxFreqTextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            }
            else if (unitFreq == 2)
            {
                maxFreqTextBox.Text = String.Format("{0:E}", reader.ReadDouble() / 1000.0);
            }
            else if (unitFreq == 3)
            {
                maxFreqTextBox.Text = String.Format("{0:E}", reader.ReadDouble() / 1000000.0);
            }
            // Stored times are multiplied rather than divided: by 1000000 for code 0, by 1000 for
            // code 1, and left unchanged for code 2. A stored 2e-9 under code 0 shows as
            // 2.000000E-003. As with frequency, the read only happens when the code is 0, 1 or 2.
            if (unitTime == 0)
            {
                dtTextBox.Text = String.Format("{0:E}", reader.ReadDouble() * 1000000.0);
            }
            else if (unitTime == 1)
            {
                dtTextBox.Text = String.Format("{0:E}", reader.ReadDouble() * 1000.0);
            }
            else if (unitTime == 2)
            {
                dtTextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            }
            if (unitTime == 0)
            {
                tmaxTextBox.Text = String.Format("{0:E}", reader.ReadDouble() * 1000000.0);
            }
            else if (unitTime == 1)
            {
                tmaxTextBox.Text = String.Format("{0:E}", reader.ReadDouble() * 1000.0);
            }
            else if (unitTime == 2)
            {
                tmaxTextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            }


            // Each grid record holds six fields in the order min, max, grid, flag, position, flag.
            // Each bool takes one byte, so a record is 34 bytes. A count of zero reads nothing and
            // adds nothing.
            int num = reader.ReadInt32();
            for (d1 = 0; d1 < num; d1++)
            {
                minGrid = reader.ReadDouble();
                maxGrid = reader.ReadDouble();
                grid = reader.ReadDouble();
                gridChk = reader.ReadBoolean();
                positionTemp = reader.ReadDouble();
                resultGridChk = reader.ReadBoolean();

                // Each record goes into xGridList and then into the combo box, one entry per
                // record. The entry's text comes from the GridConf property chosen by unitLength.
                // With an unknown length code, the list is still filled but the combo box is not.
                GridConf gridConf = new GridConf(minGrid, maxGrid, grid, gridChk, positionTemp, resultGridChk);

                xGridList.AddGridConfList(gridConf);

                if (unitLength == 0)
                {
                    xGridComboBox.Items.Add(gridConf.DataOutmicrom);
                }
                else if (unitLength == 1)
                {
                    xGridComboBox.Items.Add(gridConf.DataOutmm);
                }
                else if (unitLength == 2)
                {
                    xGridComboBox.Items.Add(gridConf.DataOut);
                }
            }

            // The y grid records use the same six-field layout and pairing of list and combo box
            // as the x grid.
            num = reader.ReadInt32();
            for (d2 = 0; d2 < num; d2++)
            {
                minGrid = reader.ReadDouble();
                maxGrid = reader.ReadDouble();
                grid = reader.ReadDouble();
                gridChk = reader.ReadBoolean();
                positionTemp = reader.ReadDouble();
                resultGridChk = reader.ReadBoolean();

                GridConf gridConf = new GridConf(minGrid, maxGrid, grid, gridChk, positionTemp, resultGridChk);

                yGridList.AddGridConfList(gridConf);

                if (unitLength == 0)
                {
                    yGridComboBox.Items.Add(gridConf.DataOutmicrom);
                }
                else if (unitLength == 1)
                {
                    yGridComboBox.Items.Add(gridConf.DataOutmm);
                }
                else if (unitLength == 2)
                {
                    yGridComboBox.Items.Add(gridConf.DataOut);
                }

            }
            // The z grid section reuses d2 as its counter. This works because the y loop has
            // already finished with it.
            num = reader.ReadInt32();
            for (d2 = 0; d2 < num; d2++)
            {
                minGrid = reader.ReadDouble();
                maxGrid = reader.ReadDouble();
                grid = reader.ReadDouble();
                gridChk = reader.ReadBoolean();
                positionTemp = reader.ReadDouble();
                resultGridChk = reader.ReadBoolean();

                GridConf gridConf = new GridConf(minGrid, maxGrid, grid, gridChk, positionTemp, resultGridChk);

                zGridList.AddGridConfList(gridConf);

                if (unitLength == 0)
                {
                    zGridComboBox.Items.Add(gridConf.DataOutmicrom);
                }
                else if (unitLength == 1)
                {
                    zGridComboBox.Items.Add(gridConf.DataOutmm);
                }
                else if (unitLength == 2)
                {
                    zGridComboBox.Items.Add(gridConf.DataOut);
                }
            }

            // Nine booleans follow in a fixed order: the three grid-axis radios, normalisation,
            // check file, 2D calculation, and the three 2D plane radios. Each one consumes exactly
            // one byte, even though it only toggles a control.
            if (reader.ReadBoolean())
            {
                xGridRadioButton.Checked = true;
            }
            else
            {
                xGridRadioButton.Checked = false;
            }
            if (reader.ReadBoolean())
            {
                yGridRadioButton.Checked = true;
            }
            else
            {
                yGridRadioButton.Checked = false;
            }
            if (reader.ReadBoolean())
            {
                zGridRadioButton.Checked = true;
            }
            else
            {
                zGridRadioButton.Checked = false;
            }
            if (reader.ReadBoolean())
            {
                NormCheckBox.Checked = true;
            }
            else
            {
                NormCheckBox.Checked = false;
            }
            if (reader.ReadBoolean())
            {
                checkFileCheckBox.Checked = true;
            }
            else
            {
                checkFileCheckBox.Checked = false;
            }
            if (reader.ReadBoolean())
            {
                calc2dCheckBox.Checked = true;
            }
            else
            {
                calc2dCheckBox.Checked = false;
            }
            if (reader.ReadBoolean())
            {
                surfYZ2dRadioButton.Checked = true;
            }
            else
            {
                surfYZ2dRadioButton.Checked = false;
            }
            if (reader.ReadBoolean())
            {
                surfXZ2dRadioButton.Checked = true;
            }
            else
            {
                surfXZ2dRadioButton.Checked = false;
            }
            if (reader.ReadBoolean())
            {
                surfXY2dRadioButton.Checked = true;
            }
            else
            {
                surfXY2dRadioButton.Checked = false;
            }

            // The 2D plane position is stored in the file's base length unit. It is scaled like
            // every other length: ×1000000 for code 0, ×1000 for code 1, unchanged for code 2. For
            // example, 0.0005 under code 1 shows as 5.000000E-001.
            double surf2dVal = reader.ReadDouble();

            if (unitLength == 0)
            {
                Surf2dTextBox.Text = String.Format("{0:E}", surf2dVal * 1000000.0);
            }
            else if (unitLength == 1)
            {
                Surf2dTextBox.Text = String.Format("{0:E}", surf2dVal * 1000.0);
            }
            else if (unitLength == 2)
            {
                Surf2dTextBox.Text = String.Format("{0:E}", surf2dVal);
            }

            // These five booleans are assigned directly. The value loaded into
            // transmissionRadioButton here later decides whether the second absorption and
            // transmission plot points are computed and redrawn, so it has to be read before those
            // loops.
            wallbackedRadioButton.Checked = reader.ReadBoolean();
            transmissionRadioButton.Checked = reader.ReadBoolean();
            GALinearRadioButton.Checked = reader.ReadBoolean();
            GAdBRadioButton.Checked = reader.ReadBoolean();
            GACombiRadioButton.Checked = reader.ReadBoolean();
            // These seven coefficients are shown exactly as stored, with no unit scaling.
            m1GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            m2GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            m3GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            c1GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            c2GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            k1GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());
            k2GATextBox.Text = String.Format("{0:E}", reader.ReadDouble());

            // nfCount sizes all 24 response and point arrays. Each array is allocated anew, so
            // values from any earlier load are dropped, and the Point arrays start as (0,0) until
            // filled.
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

            int d33;
            // Each frequency sample is seven doubles in this order: frequency, the three target
            // values, then the three approximate values.
            for (d33 = 0; d33 < nfCount; d33++)
            {
                mckFreq[d33] = reader.ReadDouble();
                mckTargetAbs[d33] = reader.ReadDouble();
                mckTargetAbs2[d33] = reader.ReadDouble();
                mckTargetTrn[d33] = reader.ReadDouble();
                mckApproxAbs[d33] = reader.ReadDouble();
                mckApproxAbs2[d33] = reader.ReadDouble();
                mckApproxTrn[d33] = reader.ReadDouble();

                // Each value is turned into dB as 10·log10(1/x), so 0.5 gives about 3.01 and 0.01
                // gives 20. Zero or negative values cannot be converted, so they get 1000 as a
                // marker and set GAdBFlag. This method only ever sets the flag and never clears
                // it.
                if (mckTargetAbs[d33] > 0)
                {
                    mckTargetAbsdB[d33] = 10.0 * Math.Log10(1.0 / mckTargetAbs[d33]);
                }
                else
                {
                    GAdBFlag = true;
                    mckTargetAbsdB[d33] = 1000;
                }
                if (mckTargetAbs2[d33] > 0)
                {
                    mckTargetAbs2dB[d33] = 10.0 * Math.Log10(1.0 / mckTargetAbs2[d33]);
                }
                else
                {
                    GAdBFlag = true;
                    mckTargetAbs2dB[d33] = 1000;
                }
                if (mckTargetTrn[d33] > 0)
                {
                    mckTargetTrndB[d33] = 10.0 * Math.Log10(1.0 / mckTargetTrn[d33]);
                }
                else
                {
                    GAdBFlag = true;
                    mckTargetTrndB[d33] = 1000;
                }
                if (mckApproxAbs[d33] > 0)
                {
                    mckApproxAbsdB[d33] = 10.0 * Math.Log10(1.0 / mckApproxAbs[d33]);
                }
                else
                {
                    GAdBFlag = true;
                    mckApproxAbsdB[d33] = 1000;
                }
                if (mckApproxAbs2[d33] > 0)
                {
                    mckApproxAbs2dB[d33] = 10.0 * Math.Log10(1.0 / mckApproxAbs2[d33]);
                }
                else
                {
                    GAdBFlag = true;
                    mckApproxAbs2dB[d33] = 1000;
                }
                if (mckApproxTrn[d33] > 0)
                {
                    mckApproxTrndB[d33] = 10.0 * Math.Log10(1.0 / mckApproxTrn[d33]);
                }
                else
                {
                    GAdBFlag = true;
                    mckApproxTrndB[d33] = 1000;
                }

            }

            // The frequency extremes are scaled by the unit divisor before being passed to
            // searchMinFreq and searchMaxFreq. The dB maxima are taken from the target curves
            // only, and that call is the same in all three branches. With any other frequency
            // code, minFreq, maxFreq and the dB maxima keep their previous values.
            if (unitFreq == 1)
            {
                minFreq = searchMinFreq(double_array_min_func(mckFreq));
                maxFreq = searchMaxFreq(double_array_max_func(mckFreq));
                maxAbsdB = searchMaxdB(double_array_max_func(mckTargetAbsdB));
                maxAbs2dB = searchMaxdB(double_array_max_func(mckTargetAbs2dB));
                maxTrndB = searchMaxdB(double_array_max_func(mckTargetTrndB));
            }
            else if (unitFreq == 2)
            {
                minFreq = searchMinFreq(double_array_min_func(mckFreq) / 1000.0);
                maxFreq = searchMaxFreq(double_array_max_func(mckFreq) / 1000.0);
                maxAbsdB = searchMaxdB(double_array_max_func(mckTargetAbsdB));
                maxAbs2dB = searchMaxdB(double_array_max_func(mckTargetAbs2dB));
                maxTrndB = searchMaxdB(double_array_max_func(mckTargetTrndB));
            }
            else if (unitFreq == 3)
            {
                minFreq = searchMinFreq(double_array_min_func(mckFreq) / 1000000.0);
                maxFreq = searchMaxFreq(double_array_max_func(mckFreq) / 1000000.0);
                maxAbsdB = searchMaxdB(double_array_max_func(mckTargetAbsdB));
                maxAbs2dB = searchMaxdB(double_array_max_func(mckTargetAbs2dB));
                maxTrndB = searchMaxdB(double_array_max_func(mckTargetTrndB));
            }

            // X is placed on a base-2 log scale: log2(f/minFreq) · width / log2(maxFreq/minFreq).
            // For example, with minFreq 100, maxFreq 1600 and a 400-pixel-wide box, f = 400 gives
            // 2·400/4 = 200. minFreq must be positive and different from maxFreq, or the logarithm
            // or the division yields non-finite values before the int cast.
            for (d33 = 0; d33 < nfCount; d33++)
            {
                ps_mckTargetAbs[d33].X = (int)((Math.Log(mckFreq[d33] / minFreq, 2.0) * ((double)pictureBox4.Size.Width) / Math.Log(maxFreq / minFreq, 2.0)));
                ps_mckTargetAbsdB[d33].X = (int)((Math.Log(mckFreq[d33] / minFreq, 2.0) * ((double)pictureBox4.Size.Width) / Math.Log(maxFreq / minFreq, 2.0)));
                // Linear Y puts 1 at the top and 0 at the bottom: height − (int)(v·height). With
                // height 200, v = 0.25 gives 150. The dB point is scaled by the maximum, so v = 20
                // with maxAbsdB 40 gives 200 − 100 = 100.
                ps_mckTargetAbs[d33].Y = pictureBox4.Size.Height - (int)((mckTargetAbs[d33] * pictureBox4.Size.Height));
                ps_mckTargetAbsdB[d33].Y = pictureBox4.Size.Height - (int)((mckTargetAbsdB[d33] * pictureBox4.Size.Height / maxAbsdB));
                // Points for the second absorption curve and the transmission curve are computed
                // only in transmission mode. Otherwise those arrays stay at (0,0).
                if (transmissionRadioButton.Checked == true)
                {
                    ps_mckTargetAbs2[d33].X = (int)((Math.Log(mckFreq[d33] / minFreq, 2.0) * ((double)pictureBox8.Size.Width) / Math.Log(maxFreq / minFreq, 2.0)));
                    ps_mckTargetAbs2dB[d33].X = (int)((Math.Log(mckFreq[d33] / minFreq, 2.0) * ((double)pictureBox8.Size.Width) / Math.Log(maxFreq / minFreq, 2.0)));
                    ps_mckTargetAbs2[d33].Y = pictureBox8.Size.Height - (int)((mckTargetAbs2[d33] * pictureBox8.Size.Height));
                    ps_mckTargetAbs2dB[d33].Y = pictureBox8.Size.Height - (int)((mckTargetAbs2dB[d33] * pictureBox8.Size.Height / maxAbs2dB));
                    ps_mckTargetTrn[d33].X = (int)((Math.Log(mckFreq[d33] / minFreq, 2.0) * ((double)pictureBox5.Size.Width) / Math.Log(maxFreq / minFreq, 2.0)));
                    ps_mckTargetTrndB[d33].X = (int)((Math.Log(mckFreq[d33] / minFreq, 2.0) * ((double)pictureBox5.Size.Width) / Math.Log(maxFreq / minFreq, 2.0)));
                    ps_mckTargetTrn[d33].Y = pictureBox5.Size.Height - (int)((mckTargetTrn[d33] * pictureBox5.Size.Height));
                    ps_mckTargetTrndB[d33].Y = pictureBox5.Size.Height - (int)((mckTargetTrndB[d33] * pictureBox5.Size.Height / maxTrndB));
                }


            }
            // The approximate curves use the same X mapping and the same dB maxima as the target
            // curves. Both sets therefore share one scale in each picture box, and the
            // approximation can exceed it.
            for (d33 = 0; d33 < nfCount; d33++)
            {
                ps_mckApproxAbs[d33].X = (int)((Math.Log(mckFreq[d33] / minFreq, 2.0) * ((double)pictureBox4.Size.Width) / Math.Log(maxFreq / minFreq, 2.0)));
                ps_mckApproxAbsdB[d33].X = (int)((Math.Log(mckFreq[d33] / minFreq, 2.0) * ((double)pictureBox4.Size.Width) / Math.Log(maxFreq / minFreq, 2.0)));
                ps_mckApproxAbs[d33].Y = pictureBox4.Size.Height - (int)((mckApproxAbs[d33] * pictureBox4.Size.Height));
                ps_mckApproxAbsdB[d33].Y = pictureBox4.Size.Height - (int)((mckApproxAbsdB[d33] * pictureBox4.Size.Height / maxAbsdB));
                if (transmissionRadioButton.Checked == true)
                {
                    ps_mckApproxAbs2[d33].X = (int)((Math.Log(mckFreq[d33] / minFreq, 2.0) * ((double)pictureBox8.Size.Width) / Math.Log(maxFreq / minFreq, 2.0)));
                    ps_mckApproxAbs2dB[d33].X = (int)((Math.Log(mckFreq[d33] / minFreq, 2.0) * ((double)pictureBox8.Size.Width) / Math.Log(maxFreq / minFreq, 2.0)));
                    ps_mckApproxAbs2[d33].Y = pictureBox8.Size.Height - (int)((mckApproxAbs2[d33] * pictureBox8.Size.Height));
                    ps_mckApproxAbs2dB[d33].Y = pictureBox8.Size.Height - (int)((mckApproxAbs2dB[d33] * pictureBox8.Size.Height / maxAbs2dB));
                    ps_mckApproxTrn[d33].X = (int)((Math.Log(mckFreq[d33] / minFreq, 2.0) * ((double)pictureBox5.Size.Width) / Math.Log(maxFreq / minFreq, 2.0)));
                    ps_mckApproxTrndB[d33].X = (int)((Math.Log(mckFreq[d33] / minFreq, 2.0) * ((double)pictureBox5.Size.Width) / Math.Log(maxFreq / minFreq, 2.0)));
                    ps_mckApproxTrn[d33].Y = pictureBox5.Size.Height - (int)((mckApproxTrn[d33] * pictureBox5.Size.Height));
                    ps_mckApproxTrndB[d33].Y = pictureBox5.Size.Height - (int)((mckApproxTrndB[d33] * pictureBox5.Size.Height / maxTrndB));
                }
            }
            // The axis end labels use the "0" format, which rounds to a whole number, so 1234.6
            // shows as 1235. All three plots get the same frequency range.
            if (unitFreq == 1)
            {
                absMinLabel.Text = String.Format("{0:0}", minFreq);
                absMaxLabel.Text = String.Format("{0:0}", maxFreq);

                abs2MinLabel.Text = String.Format("{0:0}", minFreq);
                abs2MaxLabel.Text = String.Format("{0:0}", maxFreq);

                trnMinLabel.Text = String.Format("{0:0}", minFreq);
                trnMaxLabel.Text = String.Format("{0:0}", maxFreq);
            }
            else if (unitFreq == 2)
            {
                absMinLabel.Text = String.Format("{0:0}", minFreq / 1000.0);
                absMaxLabel.Text = String.Format("{0:0}", maxFreq / 1000.0);

                abs2MinLabel.Text = String.Format("{0:0}", minFreq / 1000.0);
                abs2MaxLabel.Text = String.Format("{0:0}", maxFreq / 1000.0);

                trnMinLabel.Text = String.Format("{0:0}", minFreq / 1000.0);
                trnMaxLabel.Text = String.Format("{0:0}", maxFreq / 1000.0);

            }
            else if (unitFreq == 3)
            {
                absMinLabel.Text = String.Format("{0:0}", minFreq / 1000000.0);
                absMaxLabel.Text = String.Format("{0:0}", maxFreq / 1000000.0);

                abs2MinLabel.Text = String.Format("{0:0}", minFreq / 1000000.0);
                abs2MaxLabel.Text = String.Format("{0:0}", maxFreq / 1000000.0);

                trnMinLabel.Text = String.Format("{0:0}", minFreq / 1000000.0);
                trnMaxLabel.Text = String.Format("{0:0}", maxFreq / 1000000.0);
            }
            // The value-axis top label is 1 for linear display. For dB it is the dB maximum. In
            // combined mode the two absorption plots show 1 and transmission shows its dB maximum.
            if (GALinearRadioButton.Checked == true)
            {
                absValueMaxLabel.Text = String.Format("{0:0}", 1);
                abs2ValueMaxLabel.Text = String.Format("{0:0}", 1);
                trnValueMaxLabel.Text = String.Format("{0:0}", 1);
            }
            else if (GAdBRadioButton.Checked == true)
            {

                // If any sample was zero or negative, dB display is impossible. The view falls
                // back to linear and warns the user, and the value labels keep their earlier text.
                if (GAdBFlag == true)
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
            else if (GACombiRadioButton.Checked == true)
            {
                // The combined mode also needs dB for transmission, so it applies the same zero
                // check and the same fallback to linear.
                if (GAdBFlag == true)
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
            // The redraws match the points computed above: pictureBox4 is always redrawn, while
            // pictureBox8 and pictureBox5 are redrawn only in transmission mode.
            pictureBox4.Refresh();
            if (transmissionRadioButton.Checked == true)
            {
                pictureBox8.Refresh();
                pictureBox5.Refresh();
            }




            // Thirteen optimisation settings are loaded into fields only. No control shows them
            // here.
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
            GAreadFlag = reader.ReadBoolean();

            // This checkbox is loaded here, but whether it is enabled is decided below by the
            // source selection.
            if (reader.ReadBoolean())
            {
                distexCheckBox.Checked = true;
            }
            else
            {
                distexCheckBox.Checked = false;
            }

            // The text boxes show the source position scaled by the length code. sourcePoint keeps
            // the unscaled stored values.
            double pxSource = reader.ReadDouble();
            double pySource = reader.ReadDouble();
            double pzSource = reader.ReadDouble();
            if (unitLength == 0)
            {
                sourceXTextBox.Text = String.Format("{0:E}", pxSource * 1000000.0);
                sourceYTextBox.Text = String.Format("{0:E}", pySource * 1000000.0);
                sourceZTextBox.Text = String.Format("{0:E}", pzSource * 1000000.0);
            }
            else if (unitLength == 1)
            {
                sourceXTextBox.Text = String.Format("{0:E}", pxSource * 1000.0);
                sourceYTextBox.Text = String.Format("{0:E}", pySource * 1000.0);
                sourceZTextBox.Text = String.Format("{0:E}", pzSource * 1000.0);
            }
            else if (unitLength == 2)
            {
                sourceXTextBox.Text = String.Format("{0:E}", pxSource);
                sourceYTextBox.Text = String.Format("{0:E}", pySource);
                sourceZTextBox.Text = String.Format("{0:E}", pzSource);
            }
            sourcePoint = new Point3D(pxSource, pySource, pzSource);
            // Codes 0 to 6 pick one of seven source radios. Only code 0 disables the distex
            // checkbox. Any other value changes neither the radios nor Enabled.
            sourceSel = reader.ReadInt32();
            switch (sourceSel)
            {
                case 0: ssRadioButton.Checked = true; distexCheckBox.Enabled = false; break;
                case 1: xpRadioButton.Checked = true; distexCheckBox.Enabled = true; break;
                case 2: xmRadioButton.Checked = true; distexCheckBox.Enabled = true; break;
                case 3: ypRadioButton.Checked = true; distexCheckBox.Enabled = true; break;
                case 4: ymRadioButton.Checked = true; distexCheckBox.Enabled = true; break;
                case 5: zpRadioButton.Checked = true; distexCheckBox.Enabled = true; break;
                case 6: zmRadioButton.Checked = true; distexCheckBox.Enabled = true; break;
            }


            // This flag is raised before the first write to the source parameter text boxes and
            // lowered after the last one, so the block between must stay between these two
            // assignments.
            sourceParamChanging = true;

            // mul, at, t0 and the sample count tdr come before signalType in the stream. Their
            // display scaling can only be chosen once signalType has been read.
            mul = reader.ReadDouble();
            at = reader.ReadDouble();
            t0 = reader.ReadDouble();
            tdr = reader.ReadInt32();

            signalType = reader.ReadInt32();
            // Type 2 scales both mul and at by the frequency divisor. Type 3 scales only at. All
            // other types show both unchanged. For example, type 2 with unitFreq 3 and at = 5e6
            // shows 5.000000E+000.
            if (signalType == 2)
            {
                if (unitFreq == 1)
                {
                    sourceMulTextBox.Text = String.Format("{0:E}", mul);
                    sourceAtTextBox.Text = String.Format("{0:E}", at);
                }
                else if (unitFreq == 2)
                {
                    sourceMulTextBox.Text = String.Format("{0:E}", mul / 1000.0);
                    sourceAtTextBox.Text = String.Format("{0:E}", at / 1000.0);
                }
                else if (unitFreq == 3)
                {
                    sourceMulTextBox.Text = String.Format("{0:E}", mul / 1000000.0);
                    sourceAtTextBox.Text = String.Format("{0:E}", at / 1000000.0);
                }
            }
            else if (signalType == 3)
            {
                sourceMulTextBox.Text = String.Format("{0:E}", mul);
                if (unitFreq == 1)
                {
                    sourceAtTextBox.Text = String.Format("{0:E}", at);
                }
                else if (unitFreq == 2)
                {
                    sourceAtTextBox.Text = String.Format("{0:E}", at / 1000.0);
                }
                else if (unitFreq == 3)
                {
                    sourceAtTextBox.Text = String.Format("{0:E}", at / 1000000.0);
                }
            }
            else
            {
                sourceMulTextBox.Text = String.Format("{0:E}", mul);
                sourceAtTextBox.Text = String.Format("{0:E}", at);
            }
            // t0 uses the same time-code factors as dt and tmax. For example, 1e-6 under code 0
            // shows 1.000000E+000.
            if (unitTime == 0)
            {
                sourceT0TextBox.Text = String.Format("{0:E}", t0 * 1000000.0);
            }
            else if (unitTime == 1)
            {
                sourceT0TextBox.Text = String.Format("{0:E}", t0 * 1000.0);
            }
            else if (unitTime == 2)
            {
                sourceT0TextBox.Text = String.Format("{0:E}", t0);
            }
            sourceParamChanging = false;

            // signalType 0 hides all three parameter rows and clears their captions. Any type
            // other than 0 to 3 leaves the rows as they were.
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
                // Type 1 shows m, a and t0, and hides only the unit label for a. The caption for
                // m's unit depends on ssRadioButton, which the sourceSel switch above has already
                // set.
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
                if (ssRadioButton.Checked == true)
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
                // Type 2 shows all three rows, captioned fl, fh and t0. The unit labels keep their
                // current text.
                mulLabel.Visible = true;
                atLabel.Visible = true;
                t0Label.Visible = true;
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
                // Type 3 shows only m and f and hides the t0 row. As with type 1, m's unit follows
                // the surface-source radio.
                mulLabel.Visible = true;
                atLabel.Visible = true;
                t0Label.Visible = false;
                mulLabel.Text = "m :";
                atLabel.Text = "f :";
                t0Label.Text = "";
                sourceMulTextBox.Visible = true;
                sourceAtTextBox.Visible = true;
                sourceT0TextBox.Visible = false;
                mulUnitLabel.Visible = true;
                if (ssRadioButton.Checked == true)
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


            // tin holds tdr doubles, with tdr read earlier with the source parameters. A tdr of
            // zero gives an empty array and reads nothing.
            tin = new double[tdr];
            for (d33 = 0; d33 < tdr; d33++)
            {
                tin[d33] = reader.ReadDouble();
            }

            // The time series is stored as interleaved pairs, time then value, for ntCount
            // entries.
            ntCount = reader.ReadInt32();
            readT = new double[ntCount];
            readTin = new double[ntCount];
            for (d33 = 0; d33 < ntCount; d33++)
            {
                readT[d33] = reader.ReadDouble();
                readTin[d33] = reader.ReadDouble();
            }

            // sourceUpdate runs only after every source field, flag and array above has been
            // loaded.
            sourceUpdate();

            // Only a true value checks a button. False leaves that radio as it was, so at least
            // one of the three stored flags needs to be true to set an output choice.
            if (reader.ReadBoolean())
            {
                matlabparaviewRadioButton.Checked = true;
            }
            if (reader.ReadBoolean())
            {
                matlabRadioButton.Checked = true;
            }
            if (reader.ReadBoolean())
            {
                paraviewRadioButton.Checked = true;
            }
            // Each receive point is an int followed by three coordinate doubles in the file's base
            // length unit. The combo text for each point is built later, after the surfaces.
            rptNum = reader.ReadInt32();
            int rptPosition;
            double rptX, rptY, rptZ;
            Point3D rptPoint;
            for (rptPosition = 0; rptPosition < rptNum; rptPosition++)
            {
                pNum = reader.ReadInt32();
                rptX = reader.ReadDouble();
                rptY = reader.ReadDouble();
                rptZ = reader.ReadDouble();
                rptPoint = new Point3D(rptX, rptY, rptZ);
                RP3D = new receivePoint3D(pNum, rptPoint);
                rptList.Add(RP3D);
            }

            // Each receive surface is an int followed by a position double.
            int sNum = reader.ReadInt32();
            int sIndex;
            for (sIndex = 0; sIndex < sNum; sIndex++)
            {
                pNum = reader.ReadInt32();
                pVal = reader.ReadDouble();
                RPS = new receiveSurf(pNum, pVal);
                srfList.Add(RPS);
            }

            // These three frame settings are ints, shown without decimals.
            dframeTextBox.Text = String.Format("{0:0}", reader.ReadInt32());
            dpframeTextBox.Text = String.Format("{0:0}", reader.ReadInt32());
            ratioTextBox.Text = String.Format("{0:0}", reader.ReadInt32());




            // Each surface record holds four corner points (twelve doubles), four ints, ten
            // doubles, a length-prefixed string and two more ints.
            gANum = reader.ReadInt32();
            for (d33 = 0; d33 < gANum; d33++)
            {
                ptX = reader.ReadDouble();
                ptY = reader.ReadDouble();
                ptZ = reader.ReadDouble();
                pt1 = new Point3D(ptX, ptY, ptZ);
                ptX = reader.ReadDouble();
                ptY = reader.ReadDouble();
                ptZ = reader.ReadDouble();
                pt2 = new Point3D(ptX, ptY, ptZ);
                ptX = reader.ReadDouble();
                ptY = reader.ReadDouble();
                ptZ = reader.ReadDouble();
                pt3 = new Point3D(ptX, ptY, ptZ);
                ptX = reader.ReadDouble();
                ptY = reader.ReadDouble();
                ptZ = reader.ReadDouble();
                pt4 = new Point3D(ptX, ptY, ptZ);
                surfInt1 = reader.ReadInt32();
                surfInt2 = reader.ReadInt32();
                surfInt3 = reader.ReadInt32();
                surfInt4 = reader.ReadInt32();
                surfVal0 = reader.ReadDouble();
                surfVal1 = reader.ReadDouble();
                surfVal2 = reader.ReadDouble();
                surfVal3 = reader.ReadDouble();
                surfVal4 = reader.ReadDouble();
                surfVal5 = reader.ReadDouble();
                surfVal6 = reader.ReadDouble();
                surfVal7 = reader.ReadDouble();
                surfVal8 = reader.ReadDouble();
                surfVal9 = reader.ReadDouble();
                matName = reader.ReadString();
                surfInt5 = reader.ReadInt32();
                surfInt6 = reader.ReadInt32();

                // The ints are passed in a different order from how they are read: the second,
                // third, first, then fourth. Keep this mapping when changing either side.
                rs = new RecSurf(pt1, pt2, pt3, pt4, surfInt2, surfInt3, surfInt1, surfInt4, surfVal0, surfVal1, surfVal2, surfVal3, surfVal4, surfVal5, surfVal6, surfVal7, surfVal8, surfVal9, matName, surfInt5, surfInt6);

                surfList.AddAbsRecSurfList(rs);

                // Surfaces whose name starts with "PML" stay in surfList but are not listed.
                // Entries are numbered by d33, so gaps appear: for A, PML1, B the list shows "0 :
                // A" and "2 : B".
                if (matName.StartsWith("PML") != true)
                {
                    if (unitLength == 0)
                    {
                        SurfListListBox.Items.Add(d33.ToString() + " : " + surfList.SelectRecSurf(d33).matName + ' ' + surfList.SelectRecSurf(d33).DataOutmicrom);
                    }
                    else if (unitLength == 1)
                    {
                        SurfListListBox.Items.Add(d33.ToString() + " : " + surfList.SelectRecSurf(d33).matName + ' ' + surfList.SelectRecSurf(d33).DataOutmm);
                    }
                    else if (unitLength == 2)
                    {
                        SurfListListBox.Items.Add(d33.ToString() + " : " + surfList.SelectRecSurf(d33).matName + ' ' + surfList.SelectRecSurf(d33).DataOut);
                    }
                }
            }


            // The coordinates are scaled by the length code and shown with three decimals, so x =
            // 0.0012 under code 1 reads "x=1.200". The text from s is joined onto the format
            // string itself.
            for (rptPosition = 0; rptPosition < rptNum; rptPosition++)
            {
                w0 = "";
                if (unitLength == 0)
                {
                    w0 = String.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptList[rptPosition].s, rptList[rptPosition].pt.x * 1000000.0, rptList[rptPosition].pt.y * 1000000.0, rptList[rptPosition].pt.z * 1000000.0);
                }
                else if (unitLength == 1)
                {
                    w0 = String.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptList[rptPosition].s, rptList[rptPosition].pt.x * 1000.0, rptList[rptPosition].pt.y * 1000.0, rptList[rptPosition].pt.z * 1000.0);
                }
                else if (unitLength == 2)
                {
                    w0 = String.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptList[rptPosition].s, rptList[rptPosition].pt.x, rptList[rptPosition].pt.y, rptList[rptPosition].pt.z);
                }
                receiveComboBox.Items.Add(rptPosition + " : " + w0);
            }

            int srfNum;
            // sInt 0, 1 and 2 give the prefixes x, y and z. Any other value leaves w0 empty, so
            // the entry is just the number and " : ".
            for (srfNum = 0; srfNum < sNum; srfNum++)
            {
                w0 = "";
                if (unitLength == 0)
                {
                    if (srfList[srfNum].sInt == 0)
                    {
                        w0 = String.Format("x={0:0.000} : " + srfList[srfNum].s, srfList[srfNum].val * 1000000.0);
                    }
                    else if (srfList[srfNum].sInt == 1)
                    {
                        w0 = String.Format("y={0:0.000} : " + srfList[srfNum].s, srfList[srfNum].val * 1000000.0);
                    }
                    else if (srfList[srfNum].sInt == 2)
                    {
                        w0 = String.Format("z={0:0.000} : " + srfList[srfNum].s, srfList[srfNum].val * 1000000.0);
                    }
                }
                else if (unitLength == 1)
                {
                    if (srfList[srfNum].sInt == 0)
                    {
                        w0 = String.Format("x={0:0.000} : " + srfList[srfNum].s, srfList[srfNum].val * 1000.0);
                    }
                    else if (srfList[srfNum].sInt == 1)
                    {
                        w0 = String.Format("y={0:0.000} : " + srfList[srfNum].s, srfList[srfNum].val * 1000.0);
                    }
                    else if (srfList[srfNum].sInt == 2)
                    {
                        w0 = String.Format("z={0:0.000} : " + srfList[srfNum].s, srfList[srfNum].val * 1000.0);
                    }
                }
                else if (unitLength == 2)
                {
                    if (srfList[srfNum].sInt == 0)
                    {
                        w0 = String.Format("x={0:0.000} : " + srfList[srfNum].s, srfList[srfNum].val);
                    }
                    else if (srfList[srfNum].sInt == 1)
                    {
                        w0 = String.Format("y={0:0.000} : " + srfList[srfNum].s, srfList[srfNum].val);
                    }
                    else if (srfList[srfNum].sInt == 2)
                    {
                        w0 = String.Format("z={0:0.000} : " + srfList[srfNum].s, srfList[srfNum].val);
                    }
                }
                surfComboBox.Items.Add(srfNum + " : " + w0);
            }



            // Each material record is two strings, 35 doubles (Fc, R, then five each of Gp, Alp,
            // Bet, Kap, the three Sig, Si2 and D values, then five Voig and five Tleq) and a final
            // int, passed to MatConst in that order.
            num = reader.ReadInt32();
            for (matListNum = 0; matListNum < num; matListNum++)
            {
                matName = reader.ReadString();
                w0 = reader.ReadString();
                paramFc = reader.ReadDouble();
                paramR = reader.ReadDouble();
                paramGp0 = reader.ReadDouble();
                paramGp1 = reader.ReadDouble();
                paramGp2 = reader.ReadDouble();
                paramGp3 = reader.ReadDouble();
                paramGp4 = reader.ReadDouble();

                paramAlp0 = reader.ReadDouble();
                paramAlp1 = reader.ReadDouble();
                paramAlp2 = reader.ReadDouble();
                paramAlp3 = reader.ReadDouble();
                paramAlp4 = reader.ReadDouble();

                paramBet0 = reader.ReadDouble();
                paramBet1 = reader.ReadDouble();
                paramBet2 = reader.ReadDouble();
                paramBet3 = reader.ReadDouble();
                paramBet4 = reader.ReadDouble();

                paramKap0 = reader.ReadDouble();
                paramKap1 = reader.ReadDouble();
                paramKap2 = reader.ReadDouble();
                paramKap3 = reader.ReadDouble();
                paramKap4 = reader.ReadDouble();

                paramSig = reader.ReadDouble();
                paramSi2 = reader.ReadDouble();
                paramD = reader.ReadDouble();

                paramVoig0 = reader.ReadDouble();
                paramVoig1 = reader.ReadDouble();
                paramVoig2 = reader.ReadDouble();
                paramVoig3 = reader.ReadDouble();
                paramVoig4 = reader.ReadDouble();

                paramTleq0 = reader.ReadDouble();
                paramTleq1 = reader.ReadDouble();
                paramTleq2 = reader.ReadDouble();
                paramTleq3 = reader.ReadDouble();
                paramTleq4 = reader.ReadDouble();

                typeMat = reader.ReadInt32();

                MatConst w32 = new MatConst(matName, w0, paramFc, paramR, paramGp0, paramGp1, paramGp2, paramGp3, paramGp4, paramAlp0, paramAlp1, paramAlp2, paramAlp3, paramAlp4, paramBet0, paramBet1, paramBet2, paramBet3, paramBet4, paramKap0, paramKap1, paramKap2, paramKap3, paramKap4, paramSig, paramSi2, paramD, paramVoig0, paramVoig1, paramVoig2, paramVoig3, paramVoig4, paramTleq0, paramTleq1, paramTleq2, paramTleq3, paramTleq4, typeMat);

                matConstList.AddMatConstList(w32);

            }
            // PML box records reuse d1 and d2 as plain data fields. The constructor receives the
            // values in the same order they are read.
            num = reader.ReadInt32();
            for (volListNum = 0; volListNum < num; volListNum++)
            {
                w0 = reader.ReadString();
                matName = reader.ReadString();
                d1 = reader.ReadInt32();
                d2 = reader.ReadInt32();
                nStep = reader.ReadInt32();
                matTypeN = reader.ReadInt32();
                volTypeN = reader.ReadInt32();
                pmlNum = reader.ReadInt32();
                width = reader.ReadDouble();
                paraa = reader.ReadDouble();
                paraWa = reader.ReadDouble();
                n1 = reader.ReadInt32();
                n2 = reader.ReadInt32();
                n3 = reader.ReadInt32();
                dx = reader.ReadDouble();
                dy = reader.ReadDouble();
                dz = reader.ReadDouble();

                pmlb = new PMLBox(w0, matName, d1, d2, nStep, matTypeN, volTypeN, pmlNum, width, paraa, paraWa, n1, n2, n3, dx, dy, dz);

                pmlBoxList.AddPMLBoxList(pmlb);
            }

            // Names starting with "PML" are kept in matList but not listed. Entries are numbered
            // from the list box's current count, so the skipped names leave no gap: steel, PML_a,
            // air on an empty box gives "0 : steel" and "1 : air".
            num = reader.ReadInt32();
            for (matListNum = 0; matListNum < num; matListNum++)
            {
                matName = reader.ReadString();
                matList.AddStringList(matName);
                if (matName.StartsWith("PML") != true)
                {
                    MatListListBox.Items.Add(MatListListBox.Items.Count + " : " + matName);
                }
            }
        }
    }
}
