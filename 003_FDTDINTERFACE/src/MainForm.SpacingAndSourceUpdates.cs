/*
 * Recomputes the read-only values and previews on the main form from the user's inputs. It covers
 * reference cell sizes from the maximum frequency, grid counts with a memory estimate, time-step
 * count and sampling frequency, source controls and clamped source coordinates, and per-axis
 * curves over a log-spaced frequency sweep. The methods share form fields as scratch (tmp, tmp1 to
 * tmp4) and read the unit selectors unitFreq, unitLength and unitTime. They fill point arrays (ps,
 * psx, psy, psz) and then refresh pictureBox1 or pictureBox2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Reference spacing per axis is cpxMin, cpyMin or cpzMin divided by ppw1 times the maximum
		/// frequency. The frequency is scaled by 1e3 for unitFreq 2 and 1e6 for unitFreq 3, and
		/// left as typed otherwise. Example: text "100" with unitFreq 2 gives 1e5; with cpxMin 1500
		/// and ppw1 10, dxRef = 1500/(10*1e5) = 1.5e-3. That shows as 1.5E+003 for unitLength 0,
		/// 1.5E+000 for unitLength 1 and 1.5E-003 for unitLength 2.
		/// </summary>
		void dxdydzUpdate()
		{
			// changingSelectedItems is raised only when dxdydzreset is set, and that same flag
			// lowers it at the end, so it stays true across the label writes.
			if(dxdydzreset){
				changingSelectedItems = true;
			}

			if(double.TryParse(maxFreqTextBox.Text, out tmp)){
				if(unitFreq == 2){
					tmp *= 1e3;
				}
				else if(unitFreq == 3){
					tmp *= 1e6;
				}
				// Unparsable or non-positive frequency leaves the three labels with their previous
				// text.
				if(tmp > 0){
					double dxRef = cpxMin / (ppw1 * tmp);
					double dyRef = cpyMin / (ppw1 * tmp);
					double dzRef = cpzMin / (ppw1 * tmp);

					if(unitLength == 0){
						dxRefLabel.Text = string.Format("{0:E}", dxRef*1e6);
						dyRefLabel.Text = string.Format("{0:E}", dyRef*1e6);
						dzRefLabel.Text = string.Format("{0:E}", dzRef*1e6);
					}
					else if(unitLength == 1){
						dxRefLabel.Text = string.Format("{0:E}", dxRef*1e3);
						dyRefLabel.Text = string.Format("{0:E}", dyRef*1e3);
						dzRefLabel.Text = string.Format("{0:E}", dzRef*1e3);
					}
					else if(unitLength == 2){
						dxRefLabel.Text = string.Format("{0:E}", dxRef);
						dyRefLabel.Text = string.Format("{0:E}", dyRef);
						dzRefLabel.Text = string.Format("{0:E}", dzRef);
					}
				}
			}
	
			if(dxdydzreset){
				changingSelectedItems = false;
			}
			// These calc and norm controls are enabled on every call, whether or not the frequency
			// parsed.
			calcMenu.Enabled = true;
			calcToolButton.Enabled = true;
			normMenu.Enabled = true;
			normButton.Enabled = true;
		}
		/// <summary>
		/// Runs only when all three grid lists report a positive deltaMin; otherwise the count and
		/// memory labels keep their old text.
		/// </summary>
		void discUpdate()
		{
			tmp1 = xGridList.deltaMin;
			tmp2 = yGridList.deltaMin;
			tmp3 = zGridList.deltaMin;

			if(tmp1 > 0 && tmp2 > 0 && tmp3 > 0){
				ix = xGridList.AllNum;
				jx = yGridList.AllNum;
				kx = zGridList.AllNum;
				ixLabel.Text = string.Format("{0:0}", ix);
				jxLabel.Text = string.Format("{0:0}", jx);
				kxLabel.Text = string.Format("{0:0}", kx);

				// The memory estimate multiplies the cell count, padded by 2 on each axis, by 428
				// for a 2-D plane or 732 for 3-D. The radio buttons pick which two axes form the
				// plane. Example: 3-D with 100 cells per axis gives 732*102^3 = 776,804,256, plus
				// a tenth = 854,484,681.6, which falls in the MByte branch as "about 814.90
				// [MByte]".
				double dr = 0;
				if(calc2dCheckBox.Checked){
					if(surfYZ2dRadioButton.Checked){
						dr = 428.0 * (jx+2) * (kx+2);
					}
					else if(surfXZ2dRadioButton.Checked){
						dr = 428.0 * (ix+2) * (kx+2);
					}
					else {
						dr = 428.0 * (ix+2) * (jx+2);
					}
				}
				else {
					dr = 732.0 * (ix+2) * (jx+2) * (kx+2);
				}
				dr = dr + dr/10;

				if(dr > 1024.0*1024.0*1024.0*1024.0){
					reqMemLabel.Text = string.Format("about {0:0.00} [TByte]", dr/1024.0/1024.0/1024.0/1024.0);
				}
				else if(dr > 1024.0*1024.0*1024.0){
					reqMemLabel.Text = string.Format("about {0:0.00} [GByte]", dr/1024.0/1024.0/1024.0);
				}
				else if(dr > 1024.0*1024.0){
					reqMemLabel.Text = string.Format("about {0:0.00} [MByte]", dr/1024.0/1024.0);
				}
				else if(dr > 1024.0){
					reqMemLabel.Text = string.Format("about {0:0.00} [KByte]", dr/1024.0);
				}
				else{
					reqMemLabel.Text = string.Format("about {0:0.00} [Byte]", dr);
				}
			}
		}
		/// <summary>
		/// The step is scaled by 1/1e6 for unitTime 0 and 1/1e3 for unitTime 1. txLabel shows tmax
		/// over the step, truncated. fsLabel shows its inverse in the unit chosen by unitFreq 1 to
		/// 3, and keeps its text for other values. Example: "10" with unitTime 0 gives 1e-5; tmax
		/// 0.01 gives 1000 steps; unitFreq 2 gives "100 [kHz]". Unparsable text changes nothing.
		/// </summary>
		void txfsUpdate()
		{
			if(double.TryParse(dtTextBox.Text, out tmp)){
				if(unitTime == 0){
					tmp /= 1e6;
				}
				else if(unitTime == 1){
					tmp /= 1e3;
				}

				if(tmp > 0){
					txLabel.Text = string.Format("{0:0}", (long)(tmax/tmp));
					if(unitFreq == 1){
						fsLabel.Text = string.Format("{0:0} [Hz]", (long)(1.0/tmp));
					}
					else if(unitFreq == 2){
						fsLabel.Text = string.Format("{0:0} [kHz]", (long)(1.0/tmp/1e3));
					}
					else if(unitFreq == 3){
						fsLabel.Text = string.Format("{0:0} [MHz]", (long)(1.0/tmp/1e6));
					}
				}
				else{
					txLabel.Text = string.Format("{0:0}", 0);
					fsLabel.Text = string.Format("{0:0}", 0);
				}
			}
		}
		/// <summary>
		/// Works in stages. After an error it restores the source samples and sets up controls for
		/// tmpsignalType, calling sourceUpdate for types 1 to 3. It redraws the preview if dt or
		/// tmax changed. It then clamps typed coordinates into surfList's bounds, and last shows
		/// sourcePoint's grid indices.
		/// </summary>
		void sourceCheck()
		{
			//error
			if(errFlag){

				// tin and tdr are restored from the saved copies, and errFlag is cleared, so this
				// block runs once per error.
				tin = tmptin;
				tdr = tmptdr;

				errFlag = false;
		
				// Type 0 hides every parameter control and does not call sourceUpdate.
				if(tmpsignalType == 0){//none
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

					signalType = tmpsignalType;
				}
				if(tmpsignalType == 1){//gaussian pulse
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
					// The unit shown for m depends on ssRadioButton.
					if(ssRadioButton.Checked){
						mulUnitLabel.Text = "[N/m^2]";
					}
					else {
						mulUnitLabel.Text = "[N]";
					}
					atUnitLabel.Visible = false;
					t0UnitLabel.Visible = true;

					signalType = tmpsignalType;
					sourceUpdate();
				}
				if(tmpsignalType == 2){//derivative gaussian pulse
					atLabel.Visible = false;
					t0Label.Visible = true;
					mulLabel.Text = "c :";
					atLabel.Text = "";
					t0Label.Text = "t0 :";

					// For type 2 the c field and its unit are hidden in 2-D mode.
					if(calc2dCheckBox.Checked == true){
						mulLabel.Visible = false;
						sourceMulTextBox.Visible = false;

						mulUnitLabel.Visible = false;
					}
					else {
						mulLabel.Visible = true;
						sourceMulTextBox.Visible = true;

						mulUnitLabel.Visible = true;
						mulUnitLabel.Text = "[m/s]";
					}
					sourceAtTextBox.Visible = false;
					sourceT0TextBox.Visible = true;

					atUnitLabel.Visible = false;
					t0UnitLabel.Visible = true;

					signalType = tmpsignalType;
					sourceUpdate();
				}
				if(tmpsignalType == 3){//sine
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
					if(ssRadioButton.Checked){
						mulUnitLabel.Text = "[N/m^2]";
					}
					else{
						mulUnitLabel.Text = "[N]";
					}
					atUnitLabel.Visible = true;
					t0UnitLabel.Visible = false;

					signalType = tmpsignalType;
					sourceUpdate();
				}
			}

			// changedttmax is cleared after the redraw so the preview is rebuilt only once per
			// change.
			if(changedttmax){
				if(signalType == 0){//none
					int size = 0;
					
					// The preview length is the smaller of tdr and the truncated tmax/dt. Example:
					// tdr 5000 with tmax/dt 3000 gives 3000 points.
					if(tdr > (int)(tmax/dt)){
						size = (int)(tmax/dt);
					}
					else {
						size = tdr;
					}
					
					double_array_max(tin, out tinMax, out tinMaxt);
					double_array_min(tin, out tinMin, out tinMint);
				
					ps = new Point[size];
					for(int i=0; i<size; i++){
				
						// A flat signal (max equal to min) leaves every point at (0,0), which
						// avoids dividing by zero.
						if(Math.Abs(tinMax-tinMin) > 0){
							ps[i].X = (int)(((double)i/(double)size)*pictureBox1.Size.Width);
							// The Y axis is flipped: tinMin maps to the box height (bottom) and
							// tinMax maps to 0 (top). X runs from 0 to just under the width.
							ps[i].Y = pictureBox1.Size.Height-(int)(((tin[i]-tinMin)/(tinMax-tinMin))*pictureBox1.Size.Height);
						}
					}
					
					pictureBox1.Refresh();
				}
				else if(signalType == 1 || signalType == 2 || signalType == 3){
					sourceUpdate();
				}
				changedttmax = false;
			}

			// The typed X is divided by 1e6 or 1e3 for unitLength 0 or 1. It is clamped only when
			// surfList has a non-empty X range. Clamping sets correctsourceflag and rewrites the
			// text with the bound in display units. Example: unitLength 1, text "5" and maxX 0.004
			// give text "4.000000E+000".
			if(double.TryParse(sourceXTextBox.Text, out tmp1)){
				if(unitLength == 0){
					tmp1 = tmp1/1e6;
				}
				else if(unitLength == 1){
					tmp1 = tmp1/1e3;
				}
				
				if(surfList.minX < surfList.maxX){
					if(tmp1 < surfList.minX){
						correctsourceflag = true;
						
						if(unitLength == 0){
							sourceXTextBox.Text = string.Format("{0:E}", surfList.minX*1e6);
						}
						else if(unitLength == 1){
							sourceXTextBox.Text = string.Format("{0:E}", surfList.minX*1e3);
						}
						else if(unitLength == 2){
							sourceXTextBox.Text = string.Format("{0:E}", surfList.minX);
						}
					}
					if(tmp1 > surfList.maxX){
						correctsourceflag = true;
						
						if(unitLength == 0){
							sourceXTextBox.Text = string.Format("{0:E}", surfList.maxX*1e6);
						}
						else if(unitLength == 1){
							sourceXTextBox.Text = string.Format("{0:E}", surfList.maxX*1e3);
						}
						else if(unitLength == 2){
							sourceXTextBox.Text = string.Format("{0:E}", surfList.maxX);
						}
					}
				}
			}
			// Same clamping as X, using surfList's Y bounds.
			if(double.TryParse(sourceYTextBox.Text, out tmp1)){
				if(unitLength == 0){
					tmp1 = tmp1/1e6;
				}
				else if(unitLength == 1){
					tmp1 = tmp1/1e3;
				}

				if(surfList.minY < surfList.maxY){
					if(tmp1 < surfList.minY){
						correctsourceflag = true;
						
						if(unitLength == 0){
							sourceYTextBox.Text = string.Format("{0:E}", surfList.minY*1e6);
						}
						else if(unitLength == 1){
							sourceYTextBox.Text = string.Format("{0:E}", surfList.minY*1e3);
						}
						else if(unitLength == 2){
							sourceYTextBox.Text = string.Format("{0:E}", surfList.minY);
						}
					}
					if(tmp1 > surfList.maxY){
						correctsourceflag = true;
						if(unitLength == 0){
							sourceYTextBox.Text = string.Format("{0:E}", surfList.maxY*1e6);
						}
						else if(unitLength == 1){
							sourceYTextBox.Text = string.Format("{0:E}", surfList.maxY*1e3);
						}
						else if(unitLength == 2){
							sourceYTextBox.Text = string.Format("{0:E}", surfList.maxY);
						}
					}
				}
			}
			// Same clamping as X, using surfList's Z bounds.
			if(double.TryParse(sourceZTextBox.Text, out tmp1)){
				if(unitLength == 0){
					tmp1 = tmp1/1e6;
				}
				else if(unitLength == 1){
					tmp1 = tmp1/1e3;
				}

				if(surfList.minZ < surfList.maxZ){
					if(tmp1 < surfList.minZ){
						correctsourceflag = true;
						
						if(unitLength == 0){
							sourceZTextBox.Text = string.Format("{0:E}", surfList.minZ*1e6);
						}
						else if(unitLength == 1){
							sourceZTextBox.Text = string.Format("{0:E}", surfList.minZ*1e3);
						}
						else if(unitLength == 2){
							sourceZTextBox.Text = string.Format("{0:E}", surfList.minZ);
						}
					}
					if(tmp1 > surfList.maxZ){
						correctsourceflag = true;
						if(unitLength == 0){
							sourceZTextBox.Text = string.Format("{0:E}", surfList.maxZ*1e6);
						}
						else if(unitLength == 1){
							sourceZTextBox.Text = string.Format("{0:E}", surfList.maxZ*1e3);
						}
						else if(unitLength == 2){
							sourceZTextBox.Text = string.Format("{0:E}", surfList.maxZ);
						}
					}
				}
			}

			// The indices come from sourcePoint, not from the text boxes just corrected.
			idrLabel.Text = string.Format("({0:0})", xGridList.searchIndex(sourcePoint.x));
			jdrLabel.Text = string.Format("({0:0})", yGridList.searchIndex(sourcePoint.y));
			kdrLabel.Text = string.Format("({0:0})", zGridList.searchIndex(sourcePoint.z));
		}
		/// <summary>
		/// Each axis builds a curve only when row and its c value parse as positive and its x and
		/// eta values parse as non-negative. The three axes share the same sweep and formula.
		/// </summary>
		void lfUpdate()
		{
			//lfx
			if(double.TryParse(rowTextBox.Text, out tmp1) && tmp1 > 0 && double.TryParse(c11TextBox.Text, out tmp2) && tmp2 > 0 && double.TryParse(x11TextBox.Text, out tmp3) && tmp3 >= 0 && double.TryParse(etaxTextBox.Text, out tmp4) && tmp4 >= 0){
				
				try {
					// The sweep has octn points per octave from fmin, over the truncated log2 of
					// fmax/fmin, plus one. Example: fmin 100, fmax 1000 and octn 3 give log2 of
					// about 3.32, truncated to 3, so 10 points; i = 3 is 200. Math.Acos(-1.0) is
					// pi, so w is the angular frequency.
					int size = octn*(int)(Math.Log(fmax/fmin, 2))+1;
					double w = 0;

					lfx = new double[size];
					for(int i=0; i<size; i++){
					
						w = 2.0*Math.Acos(-1.0)*fmin*Math.Pow(2.0, (double)i/octn);
						lfx[i]=(tmp4/tmp1+w*w*tmp3/tmp2)/(w*(1-tmp3*tmp4/(tmp1*tmp2)));
					}

					psx = new Point[size];
					for(int i=0; i<size; i++){
						
						psx[i].X = (int)(((double)i/(double)size)*pictureBox2.Size.Width);
						// The plot maps log10 of the value to a quarter of the height per decade,
						// upward. A value of 1 lands at Y 0, and 100 lands at minus half the
						// height. Non-positive values are pinned to the box height.
						if(lfx[i] > 0){
							psx[i].Y = -(int)((Math.Log10(lfx[i]))/4*pictureBox2.Size.Height);
						}
						else {
							psx[i].Y = pictureBox2.Size.Height;
						}
					}
				}
				catch(OutOfMemoryException){
					MessageBox.Show("Out of memory (#24)", "Memory Allocation Error");
				}
			}

			//lfy
			if(double.TryParse(rowTextBox.Text, out tmp1) && tmp1 > 0 && double.TryParse(c22TextBox.Text, out tmp2) && tmp2 > 0 && double.TryParse(x22TextBox.Text, out tmp3) && tmp3 >= 0 && double.TryParse(etayTextBox.Text, out tmp4) && tmp4 >= 0){
				
				// Same computation as lfx, using c22, x22 and etay, into lfy and psy.
				try {
					int size = octn*(int)(Math.Log(fmax/fmin, 2))+1;
					double w = 0;

					lfy = new double[size];
					for(int i=0; i<size; i++){
					
						w = 2.0*Math.Acos(-1.0)*fmin*Math.Pow(2.0, (double)i/octn);
						lfy[i]=(tmp4/tmp1+w*w*tmp3/tmp2)/(w*(1-tmp3*tmp4/(tmp1*tmp2)));
					}

					psy = new Point[size];
					for(int i=0; i<size; i++){
						
						psy[i].X = (int)(((double)i/(double)size)*pictureBox2.Size.Width);
						if(lfy[i] > 0){
							psy[i].Y = -(int)((Math.Log10(lfy[i]))/4*pictureBox2.Size.Height);
						}
						else {
							psy[i].Y = pictureBox2.Size.Height;
						}
					}
				}
				catch(OutOfMemoryException){
					MessageBox.Show("Out of memory (#25)", "Memory Allocation Error");
				}
			}

			//lfz
			if(double.TryParse(rowTextBox.Text, out tmp1) && tmp1 > 0 && double.TryParse(c33TextBox.Text, out tmp2) && tmp2 > 0 && double.TryParse(x33TextBox.Text, out tmp3) && tmp3 >= 0 && double.TryParse(etazTextBox.Text, out tmp4) && tmp4 >= 0){
				
				// Same computation as lfx, using c33, x33 and etaz, into lfz and psz.
				try {
					int size = octn*(int)(Math.Log(fmax/fmin, 2))+1;
					double w = 0;

					lfz = new double[size];
					for(int i=0; i<size; i++){
					
						w = 2.0*Math.Acos(-1.0)*fmin*Math.Pow(2.0, (double)i/octn);
						lfz[i]=(tmp4/tmp1+w*w*tmp3/tmp2)/(w*(1-tmp3*tmp4/(tmp1*tmp2)));
					}

					psz = new Point[size];
					for(int i=0; i<size; i++){
						
						psz[i].X = (int)(((double)i/(double)size)*pictureBox2.Size.Width);
						if(lfz[i] > 0){
							psz[i].Y = -(int)((Math.Log10(lfz[i]))/4*pictureBox2.Size.Height);
						}
						else {
							psz[i].Y = pictureBox2.Size.Height;
						}
					}
				}
				catch(OutOfMemoryException){
					MessageBox.Show("Out of memory (#26)", "Memory Allocation Error");
				}
			}

			// A single refresh follows all three axes. An axis whose inputs failed keeps its
			// previous arrays.
			pictureBox2.Refresh();
		}
	}
}
