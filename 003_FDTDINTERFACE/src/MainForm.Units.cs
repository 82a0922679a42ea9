/*
 * Handles the main form's radio buttons for length, time and frequency units. Each handler saves
 * the previous unit code, stores the new one, and rescales the numeric texts from the old unit to
 * the new one by a power of ten. It then resets the unit captions and calls the form's refresh
 * methods. The length handlers also rebuild the surface, grid, cut-surface and receiver lists from
 * stored values, and they do this work between closing and reopening the DXF display. Cut-surface
 * and receiver positions are kept in meters and are only formatted for the chosen unit.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;


namespace FDTD_INTERFACE
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Switches lengths to mm (code 1). The scale factor depends on the old code: 0 to 1
		/// multiplies by 1e-3 and 2 to 1 by 1e+3, so 0.025 m becomes 25 mm. The list rebuilds below
		/// use the mm formatters and multiply stored meter values by 1000.
		/// </summary>
		private void LengthMmRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (lengthMmRadioButton.Checked == true)
			{
				// The DXF display is closed before any text or list changes and is reopened only
				// at the end, after refocus is set.
				closeDXFDispUnit();
				// The old code must be saved before unitLength is overwritten, because the branch
				// below depends on it. If the old code is already 1, neither branch runs, and only
				// the captions and lists are rebuilt.
				prevUnitLength = unitLength;
				unitLength = 1;
				// Code 0 is a thousand times smaller than mm, since its factor here is 1e-3 and
				// its factor to m is 1e-6.
				if (prevUnitLength == 0) 
				{
					// The flag stays true for the whole batch of rewrites. It is lowered before
					// maxminUpdate and pmlUpdate, so those refreshes run with it false.
					changingSelectedItems = true;
					// Each value is converted by round-tripping its displayed text. A box whose
					// text is not a number in the current culture is left as it is.
					// "{0:E}" keeps seven significant digits, so repeated switching can only
					// round, never restore lost digits. For example, 2500 becomes "2.500000E+000".
					dxMaxLabel.Text = scaleLengthText(dxMaxLabel.Text, 1e-3);
					dxRefLabel.Text = scaleLengthText(dxRefLabel.Text, 1e-3);
					dyMaxLabel.Text = scaleLengthText(dyMaxLabel.Text, 1e-3);
					dyRefLabel.Text = scaleLengthText(dyRefLabel.Text, 1e-3);
					dzMaxLabel.Text = scaleLengthText(dzMaxLabel.Text, 1e-3);
					dzRefLabel.Text = scaleLengthText(dzRefLabel.Text, 1e-3);
					iniPointTextBox.Text = scaleLengthText(iniPointTextBox.Text, 1e-3);
					endPointTextBox.Text = scaleLengthText(endPointTextBox.Text, 1e-3);
					deltaTextBox.Text = scaleLengthText(deltaTextBox.Text, 1e-3);
					Surf2dTextBox.Text = scaleLengthText(Surf2dTextBox.Text, 1e-3);
					mppDTextBox.Text = scaleLengthText(mppDTextBox.Text, 1e-3);
					mppPTextBox.Text = scaleLengthText(mppPTextBox.Text, 1e-3);
					mppTTextBox.Text = scaleLengthText(mppTTextBox.Text, 1e-3);
					sourceXTextBox.Text = scaleLengthText(sourceXTextBox.Text, 1e-3);
					sourceYTextBox.Text = scaleLengthText(sourceYTextBox.Text, 1e-3);
					sourceZTextBox.Text = scaleLengthText(sourceZTextBox.Text, 1e-3);
					SurfTextBox.Text = scaleLengthText(SurfTextBox.Text, 1e-3);
					receiveXTextBox.Text = scaleLengthText(receiveXTextBox.Text, 1e-3);
					receiveYTextBox.Text = scaleLengthText(receiveYTextBox.Text, 1e-3);
					receiveZTextBox.Text = scaleLengthText(receiveZTextBox.Text, 1e-3);
					changingSelectedItems = false;
				}
				else if (prevUnitLength == 2)
				{
					// Coming from meters, each value grows by 1000, so 0.002 becomes 2.
					changingSelectedItems = true;
					dxMaxLabel.Text = scaleLengthText(dxMaxLabel.Text, 1e+3);
					dxRefLabel.Text = scaleLengthText(dxRefLabel.Text, 1e+3);
					dyMaxLabel.Text = scaleLengthText(dyMaxLabel.Text, 1e+3);
					dyRefLabel.Text = scaleLengthText(dyRefLabel.Text, 1e+3);
					dzMaxLabel.Text = scaleLengthText(dzMaxLabel.Text, 1e+3);
					dzRefLabel.Text = scaleLengthText(dzRefLabel.Text, 1e+3);
					iniPointTextBox.Text = scaleLengthText(iniPointTextBox.Text, 1e+3);
					endPointTextBox.Text = scaleLengthText(endPointTextBox.Text, 1e+3);
					deltaTextBox.Text = scaleLengthText(deltaTextBox.Text, 1e+3);
					Surf2dTextBox.Text = scaleLengthText(Surf2dTextBox.Text, 1e+3);
					mppDTextBox.Text = scaleLengthText(mppDTextBox.Text, 1e+3);
					mppPTextBox.Text = scaleLengthText(mppPTextBox.Text, 1e+3);
					mppTTextBox.Text = scaleLengthText(mppTTextBox.Text, 1e+3);
					sourceXTextBox.Text = scaleLengthText(sourceXTextBox.Text, 1e+3);
					sourceYTextBox.Text = scaleLengthText(sourceYTextBox.Text, 1e+3);
					sourceZTextBox.Text = scaleLengthText(sourceZTextBox.Text, 1e+3);
					SurfTextBox.Text = scaleLengthText(SurfTextBox.Text, 1e+3);
					receiveXTextBox.Text = scaleLengthText(receiveXTextBox.Text, 1e+3);
					receiveYTextBox.Text = scaleLengthText(receiveYTextBox.Text, 1e+3);
					receiveZTextBox.Text = scaleLengthText(receiveZTextBox.Text, 1e+3);
					changingSelectedItems = false;
				}
				// The captions are set on every switch, even when no value was rescaled.
				dxUnitLabel.Text = "[mm]";
				dyUnitLabel.Text = "[mm]";
				dzUnitLabel.Text = "[mm]";
				iniPointUnitLabel.Text = "[mm]";
				endPointUnitLabel.Text = "[mm]";
				deltaUnitLabel.Text = "[mm]";
				Surf2dUnitLabel.Text = "[mm]";
				mppDUnitLabel.Text = "[mm]";
				mppPUnitLabel.Text = "[mm]";
				mppTUnitLabel.Text = "[mm]";
				sourceXUnitLabel.Text = "[mm]";
				sourceYUnitLabel.Text = "[mm]";
				sourceZUnitLabel.Text = "[mm]";
				SurfUnitLabel.Text = "[mm]";
				receiveXUnitLabel.Text = "[mm]";
				receiveYUnitLabel.Text = "[mm]";
				receiveZUnitLabel.Text = "[mm]";
				// Both refreshes are called only after the values and the captions carry the new
				// unit.
				maxminUpdate();
				pmlUpdate();

				// The selection is copied out first because Items.Clear drops it. The same
				// positions are selected again after the list is refilled in the same order.
				int [] iArray = new int[SurfListListBox.SelectedIndices.Count];
				int lii;
				lii = 0;
				foreach(int index in SurfListListBox.SelectedIndices)
				{
					iArray[lii] = index;
					lii++;
				}
				
				SurfListListBox.Items.Clear();
				for (int i = 0; i < surfList.Count; i++)
				{
					// Entries whose material name starts with "PML" are hidden. Each shown entry
					// is numbered by the current item count, not by its surfList index: if
					// surfList holds PML, A, B, the list reads "0 : A ..." and "1 : B ...". The
					// saved selection refers to these displayed positions.
					if (surfList.SelectRecSurf(i).matName.StartsWith("PML") != true)
					{
						SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + surfList.SelectRecSurf(i).matName + ' ' + surfList.SelectRecSurf(i).DataOutmm);
					}
				}
				foreach(int index in iArray)
				{
					SurfListListBox.SetSelected(index, true);
				}

				// Grid entries are numbered by their list index, and their text comes from
				// DataOutmm.
				xGridComboBox.Items.Clear();
				for (int i = 0; i < xGridList.Count; i++)
				{
					xGridComboBox.Items.Add(i.ToString() + " : " + xGridList.SelectGridConf(i).DataOutmm);
				}
				yGridComboBox.Items.Clear();
				for (int i = 0; i < yGridList.Count; i++)
				{
					yGridComboBox.Items.Add(i.ToString() + " : " + yGridList.SelectGridConf(i).DataOutmm);
				}
				zGridComboBox.Items.Clear();
				for (int i = 0; i < zGridList.Count; i++)
				{
					zGridComboBox.Items.Add(i.ToString() + " : " + zGridList.SelectGridConf(i).DataOutmm);
				}				

				// Clearing Items does not reset the edit text, so Text is emptied explicitly.
				surfComboBox.Items.Clear();			
				surfComboBox.Text = "";
				for (int i = 0; i < srfList.Count; i++)
				{
					string toAdd = "";
					// Stored positions are in meters, so a val of 0.025 shows as "x=25.000". An
					// sInt other than 0, 1 or 2 leaves toAdd empty, and the item then reads only
					// "i : ". The label s is appended to the format string itself.
					if (srfList[i].sInt == 0) toAdd = String.Format("x={0:0.000} : " + srfList[i].s, srfList[i].val * 1000);
					if (srfList[i].sInt == 1) toAdd = String.Format("y={0:0.000} : " + srfList[i].s, srfList[i].val * 1000);
					if (srfList[i].sInt == 2) toAdd = String.Format("z={0:0.000} : " + srfList[i].s, srfList[i].val * 1000);
					
					surfComboBox.Items.Add(i + " : " + toAdd);
				}
				receiveComboBox.Items.Clear();			
				receiveComboBox.Text = "";
				for (int i = 0; i < rptList.Count; i++)
				{
					string toAdd = "";
					// Each coordinate is scaled by 1000 and shown with three decimals, so a pt.x
					// of 0.0125 appears as 12.500.
					toAdd = String.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptList[i].s, rptList[i].pt.x * 1000, rptList[i].pt.y * 1000, rptList[i].pt.z * 1000);
					receiveComboBox.Items.Add(i + " : " + toAdd);
				}
				// refocus is set first so that it is already true when reopenDXFDispUnit runs.
				refocus = true;
				reopenDXFDispUnit();
			}
		}

		/// <summary>
		/// Switches lengths to m (code 2) using the same sequence as the mm handler. The
		/// differences are the factors (1e-6 from code 0, 1e-3 from code 1), the DataOut
		/// formatters, and showing stored meter values unscaled.
		/// </summary>
		private void lengthMRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (lengthMRadioButton.Checked == true)
			{
				closeDXFDispUnit();
				prevUnitLength = unitLength;
				unitLength = 2;
				// Coming from code 0 the factor is 1e-6, so 2500 becomes 0.0025.
				if (prevUnitLength == 0) 
				{
					changingSelectedItems = true;
					dxMaxLabel.Text = scaleLengthText(dxMaxLabel.Text, 1e-6);
					dxRefLabel.Text = scaleLengthText(dxRefLabel.Text, 1e-6);
					dyMaxLabel.Text = scaleLengthText(dyMaxLabel.Text, 1e-6);
					dyRefLabel.Text = scaleLengthText(dyRefLabel.Text, 1e-6);
					dzMaxLabel.Text = scaleLengthText(dzMaxLabel.Text, 1e-6);
					dzRefLabel.Text = scaleLengthText(dzRefLabel.Text, 1e-6);
					iniPointTextBox.Text = scaleLengthText(iniPointTextBox.Text, 1e-6);
					endPointTextBox.Text = scaleLengthText(endPointTextBox.Text, 1e-6);
					deltaTextBox.Text = scaleLengthText(deltaTextBox.Text, 1e-6);
					Surf2dTextBox.Text = scaleLengthText(Surf2dTextBox.Text, 1e-6);
					mppDTextBox.Text = scaleLengthText(mppDTextBox.Text, 1e-6);
					mppPTextBox.Text = scaleLengthText(mppPTextBox.Text, 1e-6);
					mppTTextBox.Text = scaleLengthText(mppTTextBox.Text, 1e-6);
					sourceXTextBox.Text = scaleLengthText(sourceXTextBox.Text, 1e-6);
					sourceYTextBox.Text = scaleLengthText(sourceYTextBox.Text, 1e-6);
					sourceZTextBox.Text = scaleLengthText(sourceZTextBox.Text, 1e-6);
					SurfTextBox.Text = scaleLengthText(SurfTextBox.Text, 1e-6);
					receiveXTextBox.Text = scaleLengthText(receiveXTextBox.Text, 1e-6);
					receiveYTextBox.Text = scaleLengthText(receiveYTextBox.Text, 1e-6);
					receiveZTextBox.Text = scaleLengthText(receiveZTextBox.Text, 1e-6);
					changingSelectedItems = false;
				}
				else if (prevUnitLength == 1)
				{
					// Coming from mm, 25 becomes 0.025.
					changingSelectedItems = true;
					dxMaxLabel.Text = scaleLengthText(dxMaxLabel.Text, 1e-3);
					dxRefLabel.Text = scaleLengthText(dxRefLabel.Text, 1e-3);
					dyMaxLabel.Text = scaleLengthText(dyMaxLabel.Text, 1e-3);
					dyRefLabel.Text = scaleLengthText(dyRefLabel.Text, 1e-3);
					dzMaxLabel.Text = scaleLengthText(dzMaxLabel.Text, 1e-3);
					dzRefLabel.Text = scaleLengthText(dzRefLabel.Text, 1e-3);
					iniPointTextBox.Text = scaleLengthText(iniPointTextBox.Text, 1e-3);
					endPointTextBox.Text = scaleLengthText(endPointTextBox.Text, 1e-3);
					deltaTextBox.Text = scaleLengthText(deltaTextBox.Text, 1e-3);
					Surf2dTextBox.Text = scaleLengthText(Surf2dTextBox.Text, 1e-3);
					mppDTextBox.Text = scaleLengthText(mppDTextBox.Text, 1e-3);
					mppPTextBox.Text = scaleLengthText(mppPTextBox.Text, 1e-3);
					mppTTextBox.Text = scaleLengthText(mppTTextBox.Text, 1e-3);
					sourceXTextBox.Text = scaleLengthText(sourceXTextBox.Text, 1e-3);
					sourceYTextBox.Text = scaleLengthText(sourceYTextBox.Text, 1e-3);
					sourceZTextBox.Text = scaleLengthText(sourceZTextBox.Text, 1e-3);
					SurfTextBox.Text = scaleLengthText(SurfTextBox.Text, 1e-3);
					receiveXTextBox.Text = scaleLengthText(receiveXTextBox.Text, 1e-3);
					receiveYTextBox.Text = scaleLengthText(receiveYTextBox.Text, 1e-3);
					receiveZTextBox.Text = scaleLengthText(receiveZTextBox.Text, 1e-3);
					changingSelectedItems = false;
				}
				dxUnitLabel.Text = "[m]";
				dyUnitLabel.Text = "[m]";
				dzUnitLabel.Text = "[m]";
				iniPointUnitLabel.Text = "[m]";
				endPointUnitLabel.Text = "[m]";
				deltaUnitLabel.Text = "[m]";
				Surf2dUnitLabel.Text = "[m]";
				mppDUnitLabel.Text = "[m]";
				mppPUnitLabel.Text = "[m]";
				mppTUnitLabel.Text = "[m]";
				sourceXUnitLabel.Text = "[m]";
				sourceYUnitLabel.Text = "[m]";
				sourceZUnitLabel.Text = "[m]";
				SurfUnitLabel.Text = "[m]";
				receiveXUnitLabel.Text = "[m]";
				receiveYUnitLabel.Text = "[m]";
				receiveZUnitLabel.Text = "[m]";
				maxminUpdate();
				pmlUpdate();

				int [] iArray = new int[SurfListListBox.SelectedIndices.Count];
				int lii;
				lii = 0;
				foreach(int index in SurfListListBox.SelectedIndices)
				{
					iArray[lii] = index;
					lii++;
				}
				
				SurfListListBox.Items.Clear();
				for (int i = 0; i < surfList.Count; i++)
				{
					if (surfList.SelectRecSurf(i).matName.StartsWith("PML") != true)
					{
						// PML entries are hidden and entries are numbered by item count, as in the
						// mm rebuild, but DataOut is used in place of DataOutmm.
						SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + surfList.SelectRecSurf(i).matName + ' ' + surfList.SelectRecSurf(i).DataOut);
					}
				}
				foreach(int index in iArray)
				{
					SurfListListBox.SetSelected(index, true);
				}

				xGridComboBox.Items.Clear();
				for (int i = 0; i < xGridList.Count; i++)
				{
					xGridComboBox.Items.Add(i.ToString() + " : " + xGridList.SelectGridConf(i).DataOut);
				}
				yGridComboBox.Items.Clear();
				for (int i = 0; i < yGridList.Count; i++)
				{
					yGridComboBox.Items.Add(i.ToString() + " : " + yGridList.SelectGridConf(i).DataOut);
				}
				zGridComboBox.Items.Clear();
				for (int i = 0; i < zGridList.Count; i++)
				{
					zGridComboBox.Items.Add(i.ToString() + " : " + zGridList.SelectGridConf(i).DataOut);
				}				

				surfComboBox.Items.Clear();			
				surfComboBox.Text = "";
				for (int i = 0; i < srfList.Count; i++)
				{
					string toAdd = "";
					// Values are shown as stored, in meters, with three decimals, so anything
					// below 0.0005 displays as 0.000.
					if (srfList[i].sInt == 0) toAdd = String.Format("x={0:0.000} : " + srfList[i].s, srfList[i].val);
					if (srfList[i].sInt == 1) toAdd = String.Format("y={0:0.000} : " + srfList[i].s, srfList[i].val);
					if (srfList[i].sInt == 2) toAdd = String.Format("z={0:0.000} : " + srfList[i].s, srfList[i].val);
					
					surfComboBox.Items.Add(i + " : " + toAdd);
				}
				receiveComboBox.Items.Clear();			
				receiveComboBox.Text = "";
				for (int i = 0; i < rptList.Count; i++)
				{
					string toAdd = "";
					toAdd = String.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptList[i].s, rptList[i].pt.x, rptList[i].pt.y, rptList[i].pt.z);
					receiveComboBox.Items.Add(i + " : " + toAdd);
				}
				refocus = true;
				reopenDXFDispUnit();
			}
		}
		/// <summary>
		/// Switches time to code 0, captioned [us]. Values from code 1 are multiplied by 1000 and
		/// values from code 2 by 1e6. Every box passes through double.Parse, which throws on text
		/// that is not a number in the current culture, so each box must hold a number when the
		/// switch happens.
		/// </summary>
		private void timeMicrosRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (timeMicrosRadioButton.Checked == true)
			{
				prevUnitTime = unitTime;
				unitTime = 0;
				// sourceParamChanging is true only while the boxes are rewritten. It is cleared
				// before sourceUpdate and allUpdate run.
				sourceParamChanging=true;
				if (prevUnitTime == 1)
				{
					// Code 1 is a thousand times code 0, so 0.002 becomes 2.
					dtTextBox.Text = String.Format("{0:E}", double.Parse(dtTextBox.Text) * 1000);
					dtRefLabel.Text = String.Format("{0:E}", double.Parse(dtRefLabel.Text) * 1000);
					tmaxTextBox.Text = String.Format("{0:E}", double.Parse(tmaxTextBox.Text) * 1000);
					// Unlike the {0:E} boxes, X0 to X4 keep only two decimals. For example, 4 us
					// switched to s gives 0.000004, shown as 0.00, and switching back to us still
					// gives 0.00.
					X0Label.Text = String.Format("{0:0.00}", double.Parse(X0Label.Text) * 1000);
					X1Label.Text = String.Format("{0:0.00}", double.Parse(X1Label.Text) * 1000);
					X2Label.Text = String.Format("{0:0.00}", double.Parse(X2Label.Text) * 1000);
					X3Label.Text = String.Format("{0:0.00}", double.Parse(X3Label.Text) * 1000);
					X4Label.Text = String.Format("{0:0.00}", double.Parse(X4Label.Text) * 1000);
					sourceT0TextBox.Text = String.Format("{0:E}", double.Parse(sourceT0TextBox.Text) * 1000);
				}
				else if (prevUnitTime == 2)
				{
					dtTextBox.Text = String.Format("{0:E}", double.Parse(dtTextBox.Text) * 1000000);
					dtRefLabel.Text = String.Format("{0:E}", double.Parse(dtRefLabel.Text) * 1000000);
					tmaxTextBox.Text = String.Format("{0:E}", double.Parse(tmaxTextBox.Text) * 1000000);
					X0Label.Text = String.Format("{0:0.00}", double.Parse(X0Label.Text) * 1000000);
					X1Label.Text = String.Format("{0:0.00}", double.Parse(X1Label.Text) * 1000000);
					X2Label.Text = String.Format("{0:0.00}", double.Parse(X2Label.Text) * 1000000);
					X3Label.Text = String.Format("{0:0.00}", double.Parse(X3Label.Text) * 1000000);
					X4Label.Text = String.Format("{0:0.00}", double.Parse(X4Label.Text) * 1000000);
					sourceT0TextBox.Text = String.Format("{0:E}", double.Parse(sourceT0TextBox.Text) * 1000000);
				}
				dtUnitLabel.Text = "[us]";
				tmaxUnitLabel.Text = "[us]";
				xUnitLabel.Text = "[us]";
				t0UnitLabel.Text = "[us]";
				sourceParamChanging=false;
				// The refreshes run after the new code is stored, so they see the values and
				// unitTime in the same unit.
				sourceUpdate();
				allUpdate();
			}
		}

		/// <summary>
		/// Switches time to code 1, captioned [ms]. Values from code 0 are divided by 1000 and
		/// values from code 2 multiplied by 1000, so 0.5 s becomes 500.
		/// </summary>
		private void timeMsRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (timeMsRadioButton.Checked == true)
			{
				prevUnitTime = unitTime;
				unitTime = 1;
				sourceParamChanging=true;
				if (prevUnitTime == 0)
				{
					dtTextBox.Text = String.Format("{0:E}", double.Parse(dtTextBox.Text) / 1000);
					dtRefLabel.Text = String.Format("{0:E}", double.Parse(dtRefLabel.Text) / 1000);
					tmaxTextBox.Text = String.Format("{0:E}", double.Parse(tmaxTextBox.Text) / 1000);
					X0Label.Text = String.Format("{0:0.00}", double.Parse(X0Label.Text) / 1000);
					X1Label.Text = String.Format("{0:0.00}", double.Parse(X1Label.Text) / 1000);
					X2Label.Text = String.Format("{0:0.00}", double.Parse(X2Label.Text) / 1000);
					X3Label.Text = String.Format("{0:0.00}", double.Parse(X3Label.Text) / 1000);
					X4Label.Text = String.Format("{0:0.00}", double.Parse(X4Label.Text) / 1000);
					sourceT0TextBox.Text = String.Format("{0:E}", double.Parse(sourceT0TextBox.Text) / 1000);
				}
				else if (prevUnitTime == 2)
				{
					dtTextBox.Text = String.Format("{0:E}", double.Parse(dtTextBox.Text) * 1000);
					dtRefLabel.Text = String.Format("{0:E}", double.Parse(dtRefLabel.Text) * 1000);
					tmaxTextBox.Text = String.Format("{0:E}", double.Parse(tmaxTextBox.Text) * 1000);
					X0Label.Text = String.Format("{0:0.00}", double.Parse(X0Label.Text) * 1000);
					X1Label.Text = String.Format("{0:0.00}", double.Parse(X1Label.Text) * 1000);
					X2Label.Text = String.Format("{0:0.00}", double.Parse(X2Label.Text) * 1000);
					X3Label.Text = String.Format("{0:0.00}", double.Parse(X3Label.Text) * 1000);
					X4Label.Text = String.Format("{0:0.00}", double.Parse(X4Label.Text) * 1000);
					sourceT0TextBox.Text = String.Format("{0:E}", double.Parse(sourceT0TextBox.Text) * 1000);
				}
				dtUnitLabel.Text = "[ms]";
				tmaxUnitLabel.Text = "[ms]";
				xUnitLabel.Text = "[ms]";
				t0UnitLabel.Text = "[ms]";
				sourceParamChanging=false;
				sourceUpdate();
				allUpdate();
			}
		}

		/// <summary>
		/// Switches time to code 2, captioned [s]. Values from code 0 are divided by 1e6 and values
		/// from code 1 by 1000, so 250 ms becomes 0.25.
		/// </summary>
		private void timeSRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{

			if (timeSRadioButton.Checked == true)			{
				prevUnitTime = unitTime;
				unitTime = 2;
				sourceParamChanging=true;
				if (prevUnitTime == 0)
				{
					dtTextBox.Text = String.Format("{0:E}", double.Parse(dtTextBox.Text) / 1000000);
					dtRefLabel.Text = String.Format("{0:E}", double.Parse(dtRefLabel.Text) / 1000000);
					tmaxTextBox.Text = String.Format("{0:E}", double.Parse(tmaxTextBox.Text) / 1000000);
					X0Label.Text = String.Format("{0:0.00}", double.Parse(X0Label.Text) / 1000000);
					X1Label.Text = String.Format("{0:0.00}", double.Parse(X1Label.Text) / 1000000);
					X2Label.Text = String.Format("{0:0.00}", double.Parse(X2Label.Text) / 1000000);
					X3Label.Text = String.Format("{0:0.00}", double.Parse(X3Label.Text) / 1000000);
					X4Label.Text = String.Format("{0:0.00}", double.Parse(X4Label.Text) / 1000000);
					sourceT0TextBox.Text = String.Format("{0:E}", double.Parse(sourceT0TextBox.Text) / 1000000);
				}
				else if (prevUnitTime == 1)
				{
					dtTextBox.Text = String.Format("{0:E}", double.Parse(dtTextBox.Text) / 1000);
					dtRefLabel.Text = String.Format("{0:E}", double.Parse(dtRefLabel.Text) / 1000);
					tmaxTextBox.Text = String.Format("{0:E}", double.Parse(tmaxTextBox.Text) / 1000);
					X0Label.Text = String.Format("{0:0.00}", double.Parse(X0Label.Text) / 1000);
					X1Label.Text = String.Format("{0:0.00}", double.Parse(X1Label.Text) / 1000);
					X2Label.Text = String.Format("{0:0.00}", double.Parse(X2Label.Text) / 1000);
					X3Label.Text = String.Format("{0:0.00}", double.Parse(X3Label.Text) / 1000);
					X4Label.Text = String.Format("{0:0.00}", double.Parse(X4Label.Text) / 1000);
					sourceT0TextBox.Text = String.Format("{0:E}", double.Parse(sourceT0TextBox.Text) / 1000);
				}
				dtUnitLabel.Text = "[s]";
				tmaxUnitLabel.Text = "[s]";
				xUnitLabel.Text = "[s]";
				t0UnitLabel.Text = "[s]";
				sourceParamChanging=false;
				sourceUpdate();
				allUpdate();
			}
		}

		/// <summary>
		/// Switches frequency to code 1, captioned [Hz]. Values from code 2 are multiplied by 1e+3
		/// and values from code 3 by 1e+6, so 2.5 at code 3 becomes 2500000. The length helper
		/// scaleLengthText is reused for these frequency texts, and no flag is raised around the
		/// rewrites.
		/// </summary>
		private void freqHzRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (freqHzRadioButton.Checked == true)
			{
				prevUnitFreq = unitFreq;
				unitFreq = 1;
				if (prevUnitFreq == 2)
				{
					minFreqTextBox.Text = scaleLengthText(minFreqTextBox.Text, 1e+3);
					maxFreqTextBox.Text = scaleLengthText(maxFreqTextBox.Text, 1e+3);
					dbmFreqTextBox.Text = scaleLengthText(dbmFreqTextBox.Text, 1e+3);
					lossfactorFreqTextBox.Text = scaleLengthText(lossfactorFreqTextBox.Text, 1e+3);
					// signalType decides which source boxes are rescaled: type 2 rescales both the
					// multiplier and the At box, type 3 only the At box, and any other type
					// neither.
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
				else if (prevUnitFreq == 3)
				{
					minFreqTextBox.Text = scaleLengthText(minFreqTextBox.Text, 1e+6);
					maxFreqTextBox.Text = scaleLengthText(maxFreqTextBox.Text, 1e+6);
					dbmFreqTextBox.Text = scaleLengthText(dbmFreqTextBox.Text, 1e+6);
					lossfactorFreqTextBox.Text = scaleLengthText(lossfactorFreqTextBox.Text, 1e+6);
					if (signalType == 2)
					{
						sourceMulTextBox.Text = scaleLengthText(sourceMulTextBox.Text, 1e+6);
						sourceAtTextBox.Text = scaleLengthText(sourceAtTextBox.Text, 1e+6);
					}
					if (signalType == 3)
					{
						sourceAtTextBox.Text = scaleLengthText(sourceAtTextBox.Text, 1e+6);	
					}
				}
				minFreqUnitLabel.Text = "[Hz]";
				maxFreqUnitLabel.Text = "[Hz]";
				dbmFreqUnitLabel.Text = "[Hz]";
				lossfactorFreqUnitLabel.Text = "[Hz]";
				// mulUnitLabel is relabelled only for signalType 2. atUnitLabel is set for every
				// type, including those whose At box was not rescaled.
				if (signalType == 2) mulUnitLabel.Text = "[Hz]";
				atUnitLabel.Text = "[Hz]";
				sourceUpdate();
				allUpdate();
			}
		}
	}
}
