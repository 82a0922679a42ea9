/*
 * Keeps the frequency inputs of MainForm in step with the selected unit, and selects the whole
 * text of each input box when focus enters it so that typing replaces the old value. The two
 * radio-button handlers share the form fields unitFreq, prevUnitFreq and signalType. Each one
 * saves the old unit code, stores its own code (2 for kHz, 3 for MHz), rescales the frequency
 * boxes from the old unit, relabels them and then calls sourceUpdate and allUpdate. Three small
 * value holders follow, each giving a display string through DataOut and comparing through eq: a
 * receive surface, a receive point with a measured quantity, and a grid index with three boundary
 * codes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;


namespace FDTD_INTERFACE
{
	/// <summary>
	/// MainForm のフォーカススルーをしているイベントハンドラ
	/// </summary>
	/// <remarks>
	/// <img src="..\Image\MainForm_WorkFlow.png" /> <br />
	/// <img src="..\Image\MainForm_routineWork61.png" /> <br />
	/// <img src="..\Image\MainForm_routineWork62.png" /> <br />
	/// <img src="..\Image\MainForm_routineWork63.png" /> <br />
	/// </remarks>
	public partial class MainForm : System.Windows.Forms.Form
	{

		/// <summary>
		///  kHz選択のラジオボタンの変更時の動作を定めるハンドラ
		/// </summary>
		/// <param name="sender">このメソッドのイベントの送信者</param>
		/// <param name="e">このメソッドのイベントパラメータ</param>
		private void freqKHzRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires for the button being cleared as well as for the one being set.
			// This test lets only the newly selected button do the conversion, so values are
			// scaled once per switch.
			if (freqKHzRadioButton.Checked)
			{
				// The old code must be saved before unitFreq is overwritten, because it alone
				// picks the scale factor below. If the old code is already 2, neither branch
				// matches, so nothing is rescaled and the boxes are only relabeled and refreshed.
				prevUnitFreq = unitFreq;
				unitFreq = 2;
				// Code 1 is turned into kHz by 1e-3 here and into MHz by 1e-6 in the other
				// handler, so it is a unit a thousand times smaller than kHz; for example, 50000
				// in code 1 becomes 50 kHz.
				if (prevUnitFreq == 1)
				{
					// An empty or non-numeric field is left as it is, and the rest are still
					// converted.
					minFreqTextBox.Text = scaleLengthText(minFreqTextBox.Text, 1e-3);
					maxFreqTextBox.Text = scaleLengthText(maxFreqTextBox.Text, 1e-3);
					dbmFreqTextBox.Text = scaleLengthText(dbmFreqTextBox.Text, 1e-3);
					lossfactorFreqTextBox.Text = scaleLengthText(lossfactorFreqTextBox.Text, 1e-3);
					// Which source boxes hold frequencies depends on signalType: for 2 both the
					// multiplier box and the at box are scaled, and for 3 only the at box is. Any
					// other signal type leaves both as they are.
					if (signalType == 2)
					{
						sourceMulTextBox.Text = scaleLengthText(sourceMulTextBox.Text, 1e-3);
						sourceAtTextBox.Text = scaleLengthText(sourceAtTextBox.Text, 1e-3);
					}
					if (signalType == 3)
					{
						sourceAtTextBox.Text = scaleLengthText(sourceAtTextBox.Text, 1e-3);                         
					}

				}
				else if (prevUnitFreq == 3)
				{
					// Coming from MHz (code 3) the values grow by 1e+3, so 0.5 MHz becomes 500
					// kHz.
					minFreqTextBox.Text = scaleLengthText(minFreqTextBox.Text, 1e+3);
					maxFreqTextBox.Text = scaleLengthText(maxFreqTextBox.Text, 1e+3);
					dbmFreqTextBox.Text = scaleLengthText(dbmFreqTextBox.Text, 1e+3);
					lossfactorFreqTextBox.Text = scaleLengthText(lossfactorFreqTextBox.Text, 1e+3);
					if (signalType == 2)
					{
						sourceMulTextBox.Text = scaleLengthText(sourceMulTextBox.Text, 1e+3);
						sourceAtTextBox.Text = scaleLengthText(sourceAtTextBox.Text, 1e+3);
					}
					if (signalType == 3)
					{
						sourceAtTextBox.Text = scaleLengthText(sourceAtTextBox.Text, 1e+3);                       
					}
				}
				// The four range labels and atUnitLabel are set even when no conversion ran.
				// mulUnitLabel is relabeled only for signalType 2.
				minFreqUnitLabel.Text = "[kHz]";
				maxFreqUnitLabel.Text = "[kHz]";
				dbmFreqUnitLabel.Text = "[kHz]";
				lossfactorFreqUnitLabel.Text = "[kHz]";
				if (signalType == 2)
				{
					mulUnitLabel.Text = "[kHz]";
				}
				atUnitLabel.Text = "[kHz]";

				// Both refresh calls come after the boxes and labels are already in kHz, so they
				// run against the converted values.
				sourceUpdate();
				allUpdate();
			}
		}

		/// <summary>
		///  Mhz選択のラジオボタンの変更時の動作を定めるハンドラ
		/// </summary>
		/// <param name="sender">このメソッドのイベントの送信者</param>
		/// <param name="e">このメソッドのイベントパラメータ</param>
		private void freqMHzRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// This uses the same guard as the kHz handler: only the button that becomes checked
			// rescales.
			if (freqMHzRadioButton.Checked)
			{
				// The old code is saved before 3 is stored. The branches below rescale only from
				// codes 1 and 2, so picking MHz again only relabels and refreshes.
				prevUnitFreq = unitFreq;
				unitFreq = 3;
				if (prevUnitFreq == 1)
				{
					// From code 1 the factor is 1e-6, so 2500000 becomes 2.5 MHz.
					minFreqTextBox.Text = scaleLengthText(minFreqTextBox.Text, 1e-6);
					maxFreqTextBox.Text = scaleLengthText(maxFreqTextBox.Text, 1e-6);
					dbmFreqTextBox.Text = scaleLengthText(dbmFreqTextBox.Text, 1e-6);
					lossfactorFreqTextBox.Text = scaleLengthText(lossfactorFreqTextBox.Text, 1e-6);
					if (signalType == 2)
					{
						sourceMulTextBox.Text = scaleLengthText(sourceMulTextBox.Text, 1e-6);
						sourceAtTextBox.Text = scaleLengthText(sourceAtTextBox.Text, 1e-6);
					}
					if (signalType == 3)
					{
						sourceAtTextBox.Text = scaleLengthText(sourceAtTextBox.Text, 1e-6);  
					}
				}
				else if (prevUnitFreq == 2)
				{
					// From kHz the values shrink by 1e-3, so 500 kHz becomes 0.5 MHz. The
					// signalType rules for the source boxes match the kHz handler.
					minFreqTextBox.Text = scaleLengthText(minFreqTextBox.Text, 1e-3);
					maxFreqTextBox.Text = scaleLengthText(maxFreqTextBox.Text, 1e-3);
					dbmFreqTextBox.Text = scaleLengthText(dbmFreqTextBox.Text, 1e-3);
					lossfactorFreqTextBox.Text = scaleLengthText(lossfactorFreqTextBox.Text, 1e-3);
					if (signalType == 2)
					{
						sourceMulTextBox.Text = scaleLengthText(sourceMulTextBox.Text, 1e-3);
						sourceAtTextBox.Text = scaleLengthText(sourceAtTextBox.Text, 1e-3);
					}
					if (signalType == 3)
					{
						sourceAtTextBox.Text = scaleLengthText(sourceAtTextBox.Text, 1e-3);       
					}
				}
				// The labels switch after the conversion, with the same signalType condition on
				// mulUnitLabel as in the kHz handler.
				minFreqUnitLabel.Text = "[MHz]";
				maxFreqUnitLabel.Text = "[MHz]";
				dbmFreqUnitLabel.Text = "[MHz]";
				lossfactorFreqUnitLabel.Text = "[MHz]";
				if (signalType == 2)
				{
					mulUnitLabel.Text = "[MHz]";
				}
				atUnitLabel.Text = "[MHz]";

				// The refresh runs last, once the boxes and labels agree on MHz.
				sourceUpdate();
				allUpdate();
			}
		}

		/// <summary>
		///  minFreqTextBox　の Enter時のイベントハンドラ
		/// </summary>
		/// <param name="sender">このメソッドのイベントの送信者</param>
		/// <param name="e">このメソッドのイベントパラメータ</param>
		private void minFreqTextBox_Enter(object sender, EventArgs e)
		{
			// Selecting everything on entry lets a typed value replace the old one in one step.
			// The length check skips SelectAll on an empty box, where there is nothing to select.
			// Every Enter handler below follows this same rule for its own box.
			if (minFreqTextBox.Text.Length > 0)	{
				minFreqTextBox.SelectAll();
			}
		}

		private void maxFreqTextBox_Enter(object sender, EventArgs e)
		{
			if (maxFreqTextBox.Text.Length > 0) {	

				maxFreqTextBox.SelectAll();
			}
		}

		/// <summary>
		/// Each handler names its box directly, so the sender argument is not used, and one handler
		/// cannot serve two boxes.
		/// </summary>
		private void rowTextBox_Enter(object sender, EventArgs e)
		{
			if (rowTextBox.Text.Length > 0)	{

				rowTextBox.SelectAll();
			}
		}

		private void exTextBox_Enter(object sender, EventArgs e)
		{
			if (exTextBox.Text.Length > 0) {

				exTextBox.SelectAll();
			}
		}

		private void eyTextBox_Enter(object sender, EventArgs e)
		{
			if (eyTextBox.Text.Length > 0) {
				eyTextBox.SelectAll();
			}
		}

		private void ezTextBox_Enter(object sender, EventArgs e)
		{
			if (ezTextBox.Text.Length > 0) {
				ezTextBox.SelectAll();
			}
		}

		private void gyzTextBox_Enter(object sender, EventArgs e)
		{
			if (gyzTextBox.Text.Length > 0) {
				gyzTextBox.SelectAll();
			}
		}

		private void gzxTextBox_Enter(object sender, EventArgs e)
		{
			if (gzxTextBox.Text.Length > 0) {
				gzxTextBox.SelectAll();
			}
		}

		private void gxyTextBox_Enter(object sender, EventArgs e)
		{
			if (gxyTextBox.Text.Length > 0) {
				gxyTextBox.SelectAll();
			}
		}

		private void pyzTextBox_Enter(object sender, EventArgs e)
		{
			if (pyzTextBox.Text.Length > 0)	{
				pyzTextBox.SelectAll();
			}
		}

		private void pzxTextBox_Enter(object sender, EventArgs e)
		{
			if (pzxTextBox.Text.Length > 0) {
				pzxTextBox.SelectAll();
			}
		}

		private void pxyTextBox_Enter(object sender, EventArgs e)
		{
			if (pxyTextBox.Text.Length > 0) {
				pxyTextBox.SelectAll();
			}
		}

		/// <summary>
		/// Each box in this group has its own handler with the same select-on-entry rule. A new box
		/// needs its own handler of this form attached to its Enter event.
		/// </summary>
		private void c11TextBox_Enter(object sender, EventArgs e)
		{
			if (c11TextBox.Text.Length > 0) {
				c11TextBox.SelectAll();
			}
		}

		private void c22TextBox_Enter(object sender, EventArgs e)
		{
			if (c22TextBox.Text.Length > 0) {
				c22TextBox.SelectAll();
			}
		}

		private void c33TextBox_Enter(object sender, EventArgs e)
		{
			if (c33TextBox.Text.Length > 0) {
				c33TextBox.SelectAll();
			}
		}

		private void c12TextBox_Enter(object sender, EventArgs e)
		{
			if (c12TextBox.Text.Length > 0)	{
				c12TextBox.SelectAll();
			}
		}

		private void c13TextBox_Enter(object sender, EventArgs e)
		{
			if (c13TextBox.Text.Length > 0) {
				c13TextBox.SelectAll();
			}
		}

		private void c23TextBox_Enter(object sender, EventArgs e)
		{
			if (c23TextBox.Text.Length > 0) {
				c23TextBox.SelectAll();
			}
		}

		private void c44TextBox_Enter(object sender, EventArgs e)
		{
			if (c44TextBox.Text.Length > 0) {
				c44TextBox.SelectAll();
			}
		}

		private void c55TextBox_Enter(object sender, EventArgs e)
		{
			if (c55TextBox.Text.Length > 0) {
				c55TextBox.SelectAll();
			}
		}

		private void c66TextBox_Enter(object sender, EventArgs e)
		{
			if (c66TextBox.Text.Length > 0) {
				c66TextBox.SelectAll();
			}
		}

		private void etaxTextBox_Enter(object sender, EventArgs e)
		{
			if (etaxTextBox.Text.Length > 0) {
				etaxTextBox.SelectAll();
			}
		}

		private void etayTextBox_Enter(object sender, EventArgs e)
		{
			if (etayTextBox.Text.Length > 0) {
				etayTextBox.SelectAll();
			}
		}

		private void etazTextBox_Enter(object sender, EventArgs e)
		{
			if (etazTextBox.Text.Length > 0) {
				etazTextBox.SelectAll();
			}
		}

		/// <summary>
		/// dbmTextBox and dbmFreqTextBox have separate handlers. Only dbmFreqTextBox is rescaled by
		/// the frequency unit handlers above.
		/// </summary>
		private void dbmTextBox_Enter(object sender, EventArgs e)
		{
			if (dbmTextBox.Text.Length > 0) {
				dbmTextBox.SelectAll();
			}
		}

		private void dbmFreqTextBox_Enter(object sender, EventArgs e)
		{
			if (dbmFreqTextBox.Text.Length > 0)	{
				dbmFreqTextBox.SelectAll();
			}
		}

		private void lossfactorTextBox_Enter(object sender, EventArgs e)
		{
			if (lossfactorTextBox.Text.Length > 0) {
				lossfactorTextBox.SelectAll();
			}
		}

		/// <summary>
		/// lossfactorFreqTextBox is also one of the boxes the unit handlers rescale, while
		/// lossfactorTextBox is not.
		/// </summary>
		private void lossfactorFreqTextBox_Enter(object sender, EventArgs e)
		{
			if (lossfactorFreqTextBox.Text.Length > 0) {
				lossfactorFreqTextBox.SelectAll();
			}
		}

		private void x11TextBox_Enter(object sender, EventArgs e)
		{
			if (x11TextBox.Text.Length > 0)	{
				x11TextBox.SelectAll();
			}
		}

		private void x22TextBox_Enter(object sender, EventArgs e)
		{
			if (x22TextBox.Text.Length > 0) {
				x22TextBox.SelectAll();
			}
		}

		private void x33TextBox_Enter(object sender, EventArgs e)
		{
			if (x33TextBox.Text.Length > 0) {
				x33TextBox.SelectAll();
			}
		}

		private void x12TextBox_Enter(object sender, EventArgs e)
		{
			if (x12TextBox.Text.Length > 0) {
				x12TextBox.SelectAll();
			}
		}

		private void x13TextBox_Enter(object sender, EventArgs e)
		{
			if (x13TextBox.Text.Length > 0) {
				x13TextBox.SelectAll();
			}
		}

		private void x23TextBox_Enter(object sender, EventArgs e)
		{
			if (x23TextBox.Text.Length > 0) {
				x23TextBox.SelectAll();
			}
		}

		private void x44TextBox_Enter(object sender, EventArgs e)
		{
			if (x44TextBox.Text.Length > 0) {
				x44TextBox.SelectAll();
			}
		}

		private void x55TextBox_Enter(object sender, EventArgs e)
		{
			if (x55TextBox.Text.Length > 0)	{
				x55TextBox.SelectAll();
			}
		}

		private void x66TextBox_Enter(object sender, EventArgs e)
		{
			if (x66TextBox.Text.Length > 0) {
				x66TextBox.SelectAll();
			}
		}
		
		private void dtTextBox_Enter(object sender, EventArgs e) {
			if (dtTextBox.Text.Length > 0) {
				dtTextBox.SelectAll();
			}

		}
		private void tmaxTextBox_Enter(object sender, EventArgs e) {
			if (tmaxTextBox.Text.Length > 0) {
				tmaxTextBox.SelectAll();
			}

		}
		private void timeskipTextBox_Enter(object sender, EventArgs e) {
			if (timeskipTextBox.Text.Length > 0) {
				timeskipTextBox.SelectAll();
			}

		}

		private void iniPointTextBox_Enter(object sender, EventArgs e) {
			if (iniPointTextBox.Text.Length > 0) {
				iniPointTextBox.SelectAll();
			}
		}
		private void endPointTextBox_Enter(object sender, EventArgs e) {
			if (endPointTextBox.Text.Length > 0) {
				endPointTextBox.SelectAll();
			}
		}
		private void deltaTextBox_Enter(object sender, EventArgs e) {
			if (deltaTextBox.Text.Length > 0) {
				deltaTextBox.SelectAll();
			}
		}

		private void Surf2dTextBox_Enter(object sender, EventArgs e) {
			if (Surf2dTextBox.Text.Length > 0) {
				Surf2dTextBox.SelectAll();
			}

		}
		private void pmlLTextBox_Enter(object sender, EventArgs e) {
			if (pmlLTextBox.Text.Length > 0) {
				pmlLTextBox.SelectAll();
			}

		}

		private void mppDTextBox_Enter(object sender, EventArgs e) {
			if (mppDTextBox.Text.Length > 0) {
				mppDTextBox.SelectAll();
			}
		}
		private void mppPTextBox_Enter(object sender, EventArgs e) {
			if (mppPTextBox.Text.Length > 0) {
				mppPTextBox.SelectAll();
			}
		}
		private void mppTTextBox_Enter(object sender, EventArgs e) {
			if (mppTTextBox.Text.Length > 0) {
				mppTTextBox.SelectAll();
			}
		}
		private void mppSDTextBox_Enter(object sender, EventArgs e) {
			if (mppSDTextBox.Text.Length > 0) {
				mppSDTextBox.SelectAll();
			}
		}

		private void frTextBox_Enter(object sender, EventArgs e) {
			if (frTextBox.Text.Length > 0) {
				frTextBox.SelectAll();
			}
		}

		private void sdTextBox_Enter(object sender, EventArgs e) {
			if (sdTextBox.Text.Length > 0) {
				sdTextBox.SelectAll();
			}
		}
		private void ziTextBox_Enter(object sender, EventArgs e) {
			if (ziTextBox.Text.Length > 0) {
				ziTextBox.SelectAll();
			}
		}

		private void m1TextBox_Enter(object sender, EventArgs e) {
			if (m1TextBox.Text.Length > 0) {
				m1TextBox.SelectAll();
			}
		}
		private void c1TextBox_Enter(object sender, EventArgs e) {
			if (c1TextBox.Text.Length > 0) {
				c1TextBox.SelectAll();
			}
		}
		private void k1TextBox_Enter(object sender, EventArgs e) {
			if (k1TextBox.Text.Length > 0) {
				k1TextBox.SelectAll();
			}
		}
		private void m2TextBox_Enter(object sender, EventArgs e) {
			if (m2TextBox.Text.Length > 0) {
				m2TextBox.SelectAll();
			}
		}
		private void c2TextBox_Enter(object sender, EventArgs e) {
			if (c2TextBox.Text.Length > 0) {
				c2TextBox.SelectAll();
			}
		}
		private void k2TextBox_Enter(object sender, EventArgs e) {
			if (k2TextBox.Text.Length > 0) {
				k2TextBox.SelectAll();
			}
		}
		private void m3TextBox_Enter(object sender, EventArgs e) {
			if (m3TextBox.Text.Length > 0) {
				m3TextBox.SelectAll();
			}
		}

		private void m1GATextBox_Enter(object sender, EventArgs e) {
			if (m1GATextBox.Text.Length > 0) {
				m1GATextBox.SelectAll();
			}
		}
		private void c1GATextBox_Enter(object sender, EventArgs e) {
			if (c1GATextBox.Text.Length > 0) {
				c1GATextBox.SelectAll();
			}
		}
		private void k1GATextBox_Enter(object sender, EventArgs e) {
			if (k1GATextBox.Text.Length > 0) {
				k1GATextBox.SelectAll();
			}
		}
		private void m2GATextBox_Enter(object sender, EventArgs e) {
			if (m2GATextBox.Text.Length > 0) {
				m2GATextBox.SelectAll();
			}
		}
		private void c2GATextBox_Enter(object sender, EventArgs e) {
			if (c2GATextBox.Text.Length > 0) {
				c2GATextBox.SelectAll();
			}
		}
		private void k2GATextBox_Enter(object sender, EventArgs e) {
			if (k2GATextBox.Text.Length > 0) {
				k2GATextBox.SelectAll();
			}
		}
		private void m3GATextBox_Enter(object sender, EventArgs e) {
			if (m3GATextBox.Text.Length > 0) {
				m3GATextBox.SelectAll();
			}
		}

		private void sourceXTextBox_Enter(object sender, EventArgs e) {
			if (sourceXTextBox.Text.Length > 0) {
				sourceXTextBox.SelectAll();
			}
		}

		private void sourceYTextBox_Enter(object sender, EventArgs e) {
			if (sourceYTextBox.Text.Length > 0) {
				sourceYTextBox.SelectAll();
			}
		}

		private void sourceZTextBox_Enter(object sender, EventArgs e) {
			if (sourceZTextBox.Text.Length > 0) {
				sourceZTextBox.SelectAll();
			}
		}

		/// <summary>
		/// sourceMulTextBox and sourceAtTextBox are the source boxes that the unit handlers
		/// rescale, depending on signalType. Selecting all here lets a converted value be
		/// overwritten at once.
		/// </summary>
		private void sourceMulTextBox_Enter(object sender, EventArgs e) {
			if (sourceMulTextBox.Text.Length > 0) {
				sourceMulTextBox.SelectAll();
			}
		}

		private void sourceAtTextBox_Enter(object sender, EventArgs e) {
			if (sourceAtTextBox.Text.Length > 0) {
				sourceAtTextBox.SelectAll();
			}
		}

		private void sourceT0TextBox_Enter(object sender, EventArgs e) {
			if (sourceT0TextBox.Text.Length > 0) {
				sourceT0TextBox.SelectAll();
			}
		}

		private void SurfTextBox_Enter(object sender, EventArgs e) {
			if (SurfTextBox.Text.Length > 0) {
				SurfTextBox.SelectAll();
			}
		}

		private void dframeTextBox_Enter(object sender, EventArgs e) {
			if (dframeTextBox.Text.Length > 0) {
				dframeTextBox.SelectAll();
			}
		}

		private void receiveXTextBox_Enter(object sender, EventArgs e) {
			if (receiveXTextBox.Text.Length > 0) {
				receiveXTextBox.SelectAll();
			}
		}

		private void receiveYTextBox_Enter(object sender, EventArgs e) {
			if (receiveYTextBox.Text.Length > 0) {
				receiveYTextBox.SelectAll();
			}
		}

		private void receiveZTextBox_Enter(object sender, EventArgs e) {
			if (receiveZTextBox.Text.Length > 0) {
				receiveZTextBox.SelectAll();
			}
		}

		private void dpframeTextBox_Enter(object sender, EventArgs e) {
			if (dpframeTextBox.Text.Length > 0) {
				dpframeTextBox.SelectAll();
			}
		}

		private void ratioTextBox_Enter(object sender, EventArgs e) {
			if (ratioTextBox.Text.Length > 0) {
				ratioTextBox.SelectAll();
			}
		}

	}

	/// <summary>
	/// Pairs a surface code with a coordinate value. Codes 0, 1 and 2 name the yz, xz and xy
	/// surfaces, and any other code leaves s null.
	/// </summary>
	class receiveSurf
	{
		public string s;
		public int sInt;
		public double val;

		public receiveSurf(int sInt, double val)
		{
			this.sInt = sInt;
			this.val = val;
			switch (sInt)
			{
				case 0:
					s = "yz Surface";
					break;
				case 1:
					s = "xz Surface";
					break;
				case 2:
					s = "xy Surface";
					break;
			}

		}

		public string DataOut
		{
			get
			{
				// The axis letter follows the code, and the value prints with two decimals: code 1
				// with val 2.5 gives "y=2.50 : xz Surface". The label becomes part of the format
				// string itself, so it must hold no braces. A code other than 0 to 2 returns
				// "none".
				if (sInt == 0) return string.Format("x={0:0.00}" + " : " + s, val);
				if (sInt == 1) return string.Format("y={0:0.00}" + " : " + s, val);
				if (sInt == 2) return string.Format("z={0:0.00}" + " : " + s, val);
				return "none";
			}
		}

		public bool eq(receiveSurf srfs)
		{
			// A match needs the same code and exactly the same double value, so 2.5 and 2.50000001
			// differ. s is not compared, since it follows from the code. The argument must not be
			// null.
			if (srfs.val == this.val && srfs.sInt == this.sInt) { return true; }
			return false;
		}
	}

	/// <summary>
	/// Pairs a point with a quantity code from 0 to 9, whose label is stored in s. A code outside
	/// that range leaves s null.
	/// </summary>
	public class receivePoint3D
	{
		public string s;
		public int sInt;
		public Point3D pt;

		public receivePoint3D(int sInt, Point3D pt)
		{
			this.sInt = sInt;
			this.pt = pt;
			switch (sInt)
			{
				case 0:
					s = "Sound Pressure";
					break;
				case 1:
					s = "x Velocity";
					break;
				case 2:
					s = "y Velocity";
					break;
				case 3:
					s = "z Velocity";
					break;
				case 4:
					s = "x Normal Stress";
					break;
				case 5:
					s = "y Normal Stress";
					break;
				case 6:
					s = "z Normal Stress";
					break;
				case 7:
					s = "yz Shear Stress";
					break;
				case 8:
					s = "zx Shear Stress";
					break;
				case 9:
					s = "xy Shear Stress";
					break;
			}


		}

		public string DataOut
		{
			get
			{
				// Coordinates print with two decimals: point (1, 2.5, 0) with code 0 gives
				// "x=1.00, y=2.50, z=0.00 : Sound Pressure". A null s adds nothing after the
				// colon.
				return string.Format("x={0:0.00}, y={1:0.00}, z={2:0.00}" + " : " + s,
								pt.x, pt.y, pt.z);
			}
		}

		public bool eq(receivePoint3D rpts)
		{
			// A match needs identical x, y and z, compared with exact double equality, and the
			// same quantity code.
			if (rpts.pt.x == this.pt.x && rpts.pt.y == this.pt.y && rpts.pt.z == this.pt.z &&
				rpts.sInt == this.sInt)
			{
				return true;
			}
			return false;
		}

	}
	/// <summary>
	/// 格子インデックスと境界条件を持つクラス
	/// </summary>
	class PointIJK
	{
		/// <summary>
		/// The indices are set only by the constructor and are read through i, j and k. The three
		/// boundary codes stay writable through bcx, bcy and bcz.
		/// </summary>
		int ii, jj, kk;
		short bbcx, bbcy, bbcz;
		public PointIJK(int i, int j, int k, short bcx,short bcy,short bcz)
		{
			this.ii = i;
			this.jj = j;
			this.kk = k;
			this.bbcx = bcx;
			this.bbcy = bcy;
			this.bbcz = bcz;
		}

		internal int i
		{
			get { return ii; }
		}
		internal int j
		{
			get { return jj; }
		}
		internal int k
		{
			get { return kk; }
		}
		internal short bcx
		{
			get { return bbcx; }
			set { bbcx = value; }
		}
		internal short bcy
		{
			get { return bbcy; }
			set { bbcy = value; }
		}
		internal short bcz
		{
			get { return bbcz; }
			set { bbcz = value; }
		}

		public string DataOut
		{
			get
			{
				// All six values print as integers: (3, 4, 5, 1, 0, 2) gives "i=3, j=4, k=5,
				// bcx=1, bcy=0, bcz=2".
				return string.Format("i={0:D}, j={1:D}, k={2:D}, bcx={3:D}, bcy={4:D}, bcz={5:D}",
							ii, jj, kk, bbcx, bbcy, bbcz);

			}
		}


	}
}
