/*
 * Manages the boundary-condition controls of the main form. There is one radio button per boundary
 * type, codes 3 to 10, and a set of text boxes for each type's numbers. Choosing a type writes its
 * code into boundCon of the selected surfaces in SurfListListBox, zeroes their PML and mck1–mck7
 * fields, and enables only the boxes that type uses. Each text box parses its text and stores the
 * value in one mck slot of the selected surfaces, so several boxes share a slot: fr, zi, m1 and
 * mppD all write mck1. All handlers share the changingSelectedItems flag and do nothing while it
 * is true, so code can reset the boxes without those values being written back. After each change,
 * samePlaneBoundary, allUpdate and selectedGlayed refresh the surfaces and the drawing.
 */
using System;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region RadioButton events
		/// <summary>
		/// Runs when the type-3 button changes state. The Checked test skips the event raised when
		/// a button is unchecked, so only the newly chosen type acts. Type 3 applies to any
		/// selected surface whatever its orientation, and it uses no parameter box.
		/// </summary>
		private void b3RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (b3RadioButton.Checked)
			{
				// A true changingSelectedItems means code that is already updating the form set
				// this button, so nothing is written back to the surfaces.
				if(!changingSelectedItems)
				{
					// Each selected list box index is passed straight to SelectRecSurf, so the
					// list box order must match surfList order for the right surface to change.
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						// Setting the type clears every PML and mck value, so parameters typed for
						// an earlier type never carry over. A surface switched from type 8 with
						// mck1 = 2.0 leaves here with mck1 = 0.
						surfList.SelectRecSurf(i).boundCon = 3;
						surfList.SelectRecSurf(i).pmlflag = 0;
						surfList.SelectRecSurf(i).pmlReduction = 0;
						surfList.SelectRecSurf(i).pmlLayer = 0;	
						surfList.SelectRecSurf(i).pmlTaper = 0;
						surfList.SelectRecSurf(i).pmlDelta = 0;
						surfList.SelectRecSurf(i).mck1 = 0;
						surfList.SelectRecSurf(i).mck2 = 0;
						surfList.SelectRecSurf(i).mck3 = 0;
						surfList.SelectRecSurf(i).mck4 = 0;
						surfList.SelectRecSurf(i).mck5 = 0;
						surfList.SelectRecSurf(i).mck6 = 0;
						surfList.SelectRecSurf(i).mck7 = 0;
					}
					// PML parameter is unset
					pmlR = 0;
					pmlT = 0;

					// Type 3 takes no PML layers and no mck values, so the PML box, the PML config
					// button and all fourteen parameter boxes are disabled.
					this.pmlLTextBox.Enabled=false;
					this.PMLConfigButton.Enabled=false;
					
					this.frTextBox.Enabled=false;
					this.sdTextBox.Enabled=false;
					this.ziTextBox.Enabled=false;
					this.m1TextBox.Enabled=false;
					this.m2TextBox.Enabled=false;
					this.m3TextBox.Enabled=false;
					this.c1TextBox.Enabled=false;
					this.c2TextBox.Enabled=false;
					this.k1TextBox.Enabled=false;
					this.k2TextBox.Enabled=false;
					this.mppDTextBox.Enabled=false;
					this.mppPTextBox.Enabled=false;
					this.mppTTextBox.Enabled=false;
					this.mppSDTextBox.Enabled=false;

					// Raising the flag around the Text assignments stops the TextChanged handlers,
					// because each one begins with a !changingSelectedItems test. Without it,
					// every reset would be parsed and written into the mck slots of the selected
					// surfaces. The flag must be lowered afterwards, or later typing would be
					// ignored.
					changingSelectedItems=true;
					// The PML layer count shows as the plain integer "0". The other boxes use
					// exponential format, which shows zero as 0.000000E+000 with the current
					// culture's decimal separator.
					this.pmlLTextBox.Text = String.Format("{0:0}", 0);	
					this.frTextBox.Text = String.Format("{0:E}", 0);	
					this.sdTextBox.Text = String.Format("{0:E}", 0);	
					this.ziTextBox.Text = String.Format("{0:E}", 0);	
					this.m1TextBox.Text = String.Format("{0:E}", 0);	
					this.m2TextBox.Text = String.Format("{0:E}", 0);	
					this.m3TextBox.Text = String.Format("{0:E}", 0);	
					this.c1TextBox.Text = String.Format("{0:E}", 0);	
					this.c2TextBox.Text = String.Format("{0:E}", 0);	
					this.k1TextBox.Text = String.Format("{0:E}", 0);	
					this.k2TextBox.Text = String.Format("{0:E}", 0);	
					this.mppDTextBox.Text = String.Format("{0:E}", 0);	
					this.mppPTextBox.Text = String.Format("{0:E}", 0);	
					this.mppTTextBox.Text = String.Format("{0:E}", 0);	
					this.mppSDTextBox.Text = String.Format("{0:E}", 0);	
					changingSelectedItems=false;
					
					// The DXF display is closed before deletePML and the redraw. It is reopened
					// only after them, and refocus is set first so it is already in place when
					// reopenDXFDisp runs.
					closeDXFDisp();
					deletePML();

					// selectedGlayed runs before allUpdate, so the gray marking is in place when
					// all surfaces are drawn.
					selectedGlayed(); // Gray out a selected surface
					allUpdate();	  // Draw all surface
					// samePlaneBoundary runs for each selected index after the redraw, when the
					// new boundCon is already stored.
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						samePlaneBoundary(i);
					}
					refocus = true;
					reopenDXFDisp();

				}
			}
		}

		/// <summary>
		/// Type 4 is applied only to selected surfaces whose PML normal lies along a coordinate
		/// axis. Other selected surfaces keep their old type and values, but the form's PML fields
		/// and boxes are still reset and samePlaneBoundary still runs for them.
		/// </summary>
		private void b4RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (b4RadioButton.Checked)
			{
				// Unit axis vectors used in the orientation test below.
				Vector3D cx = new Vector3D(1, 0, 0);
				Vector3D cy = new Vector3D(0, 1, 0);
				Vector3D cz = new Vector3D(0, 0, 1);

				if(!changingSelectedItems)
				{
					// A surface passes if the absolute product of norm.UnitPML with one axis
					// vector is within err of 1. With * as a dot product of unit vectors, a normal
					// (0, 0, -1) gives |-1| = 1 against cz and passes. A normal (0.6, 0.8, 0)
					// gives 0.6, 0.8 and 0, so it fails for any err below 0.2.
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						// Check
						if( (Math.Abs(Math.Abs(surfList.SelectRecSurf(i).norm.UnitPML*cx)-1)<err)||
							(Math.Abs(Math.Abs(surfList.SelectRecSurf(i).norm.UnitPML*cy)-1)<err)||
							(Math.Abs(Math.Abs(surfList.SelectRecSurf(i).norm.UnitPML*cz)-1)<err)  )
						{
							// This is the same reset as for type 3, so a surface that passes the
							// test loses any earlier PML and mck values.
							surfList.SelectRecSurf(i).boundCon = 4;
							surfList.SelectRecSurf(i).pmlflag = 0;
							surfList.SelectRecSurf(i).pmlReduction = 0;
							surfList.SelectRecSurf(i).pmlLayer = 0;	
							surfList.SelectRecSurf(i).pmlTaper = 0;
							surfList.SelectRecSurf(i).pmlDelta = 0;
							surfList.SelectRecSurf(i).mck1 = 0;
							surfList.SelectRecSurf(i).mck2 = 0;
							surfList.SelectRecSurf(i).mck3 = 0;
							surfList.SelectRecSurf(i).mck4 = 0;
							surfList.SelectRecSurf(i).mck5 = 0;
							surfList.SelectRecSurf(i).mck6 = 0;
							surfList.SelectRecSurf(i).mck7 = 0;
						}
					}
					// PML parameter is unset
					pmlR = 0;
					pmlT = 0;

					// Type 4 also takes no parameters, so every box stays disabled.
					this.pmlLTextBox.Enabled=false;
					this.PMLConfigButton.Enabled=false;
					
					this.frTextBox.Enabled=false;
					this.sdTextBox.Enabled=false;
					this.ziTextBox.Enabled=false;
					this.m1TextBox.Enabled=false;
					this.m2TextBox.Enabled=false;
					this.m3TextBox.Enabled=false;
					this.c1TextBox.Enabled=false;
					this.c2TextBox.Enabled=false;
					this.k1TextBox.Enabled=false;
					this.k2TextBox.Enabled=false;
					this.mppDTextBox.Enabled=false;
					this.mppPTextBox.Enabled=false;
					this.mppTTextBox.Enabled=false;
					this.mppSDTextBox.Enabled=false;

					// As in the type-3 handler, the flag keeps the TextChanged handlers out of the
					// box reset.
					changingSelectedItems=true;
					this.pmlLTextBox.Text = String.Format("{0:0}", 0);	
					this.frTextBox.Text = String.Format("{0:E}", 0);	
					this.sdTextBox.Text = String.Format("{0:E}", 0);	
					this.ziTextBox.Text = String.Format("{0:E}", 0);	
					this.m1TextBox.Text = String.Format("{0:E}", 0);	
					this.m2TextBox.Text = String.Format("{0:E}", 0);	
					this.m3TextBox.Text = String.Format("{0:E}", 0);	
					this.c1TextBox.Text = String.Format("{0:E}", 0);	
					this.c2TextBox.Text = String.Format("{0:E}", 0);	
					this.k1TextBox.Text = String.Format("{0:E}", 0);	
					this.k2TextBox.Text = String.Format("{0:E}", 0);	
					this.mppDTextBox.Text = String.Format("{0:E}", 0);	
					this.mppPTextBox.Text = String.Format("{0:E}", 0);	
					this.mppTTextBox.Text = String.Format("{0:E}", 0);	
					this.mppSDTextBox.Text = String.Format("{0:E}", 0);	
					changingSelectedItems=false;
					
					// This close, delete, redraw and reopen sequence runs even when no selected
					// surface passed the axis test.
					closeDXFDisp();
					deletePML();

					selectedGlayed();	// Gray out a selected surface
					allUpdate();		// Draw all surface
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						samePlaneBoundary(i);
					}
					refocus = true;
					reopenDXFDisp();	
					
				}
			}
		}

		/// <summary>
		/// Follows the type-4 handler step for step, including the axis test on norm.UnitPML, and
		/// differs only in the code written to boundCon.
		/// </summary>
		private void b5RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (b5RadioButton.Checked)
			{
				Vector3D cx = new Vector3D(1, 0, 0);
				Vector3D cy = new Vector3D(0, 1, 0);
				Vector3D cz = new Vector3D(0, 0, 1);

				if(!changingSelectedItems)
				{
					// Surfaces that fail the axis test are skipped without a message and keep
					// their previous boundCon and mck values.
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						// Check
						if( (Math.Abs(Math.Abs(surfList.SelectRecSurf(i).norm.UnitPML*cx)-1)<err)||
							(Math.Abs(Math.Abs(surfList.SelectRecSurf(i).norm.UnitPML*cy)-1)<err)||
							(Math.Abs(Math.Abs(surfList.SelectRecSurf(i).norm.UnitPML*cz)-1)<err)  )
						{
							// The mck1–mck7 values start at 0, as they do for every type.
							surfList.SelectRecSurf(i).boundCon = 5;
							surfList.SelectRecSurf(i).pmlflag = 0;
							surfList.SelectRecSurf(i).pmlReduction = 0;
							surfList.SelectRecSurf(i).pmlLayer = 0;	
							surfList.SelectRecSurf(i).pmlTaper = 0;
							surfList.SelectRecSurf(i).pmlDelta = 0;
							surfList.SelectRecSurf(i).mck1 = 0;
							surfList.SelectRecSurf(i).mck2 = 0;
							surfList.SelectRecSurf(i).mck3 = 0;
							surfList.SelectRecSurf(i).mck4 = 0;
							surfList.SelectRecSurf(i).mck5 = 0;
							surfList.SelectRecSurf(i).mck6 = 0;
							surfList.SelectRecSurf(i).mck7 = 0;
						}
					}
					// PML parameter is unset
					pmlR = 0;
					pmlT = 0;

					// No parameter box is enabled for type 5.
					this.pmlLTextBox.Enabled=false;
					this.PMLConfigButton.Enabled=false;
					
					this.frTextBox.Enabled=false;
					this.sdTextBox.Enabled=false;
					this.ziTextBox.Enabled=false;
					this.m1TextBox.Enabled=false;
					this.m2TextBox.Enabled=false;
					this.m3TextBox.Enabled=false;
					this.c1TextBox.Enabled=false;
					this.c2TextBox.Enabled=false;
					this.k1TextBox.Enabled=false;
					this.k2TextBox.Enabled=false;
					this.mppDTextBox.Enabled=false;
					this.mppPTextBox.Enabled=false;
					this.mppTTextBox.Enabled=false;
					this.mppSDTextBox.Enabled=false;

					// The boxes return to zero to match the cleared fields, with the flag raised
					// so none of these texts is stored.
					changingSelectedItems=true;
					this.pmlLTextBox.Text = String.Format("{0:0}", 0);	
					this.frTextBox.Text = String.Format("{0:E}", 0);	
					this.sdTextBox.Text = String.Format("{0:E}", 0);	
					this.ziTextBox.Text = String.Format("{0:E}", 0);	
					this.m1TextBox.Text = String.Format("{0:E}", 0);	
					this.m2TextBox.Text = String.Format("{0:E}", 0);	
					this.m3TextBox.Text = String.Format("{0:E}", 0);	
					this.c1TextBox.Text = String.Format("{0:E}", 0);	
					this.c2TextBox.Text = String.Format("{0:E}", 0);	
					this.k1TextBox.Text = String.Format("{0:E}", 0);	
					this.k2TextBox.Text = String.Format("{0:E}", 0);	
					this.mppDTextBox.Text = String.Format("{0:E}", 0);	
					this.mppPTextBox.Text = String.Format("{0:E}", 0);	
					this.mppTTextBox.Text = String.Format("{0:E}", 0);	
					this.mppSDTextBox.Text = String.Format("{0:E}", 0);	
					changingSelectedItems=false;
					
					// Same display sequence as the other types; refocus is set just before
					// reopening.
					closeDXFDisp();
					deletePML();

					selectedGlayed();	// Gray out a selected surface
					allUpdate();		// Draw all surface
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						samePlaneBoundary(i);
					}
					refocus = true;
					reopenDXFDisp();	
				}
			}
		}

		/// <summary>
		/// Type 6 takes two values, from frTextBox and sdTextBox, which write mck1 and mck2. These
		/// two are the only boxes enabled.
		/// </summary>
		private void b6RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (b6RadioButton.Checked)
			{
				if(!changingSelectedItems)
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						// Zeroing here also clears mck1 and mck2, which the two enabled boxes then
						// fill. A box left untouched leaves its slot at 0.
						surfList.SelectRecSurf(i).boundCon = 6;
						surfList.SelectRecSurf(i).pmlflag = 0;
						surfList.SelectRecSurf(i).pmlReduction = 0;
						surfList.SelectRecSurf(i).pmlLayer = 0;	
						surfList.SelectRecSurf(i).pmlTaper = 0;
						surfList.SelectRecSurf(i).pmlDelta = 0;
						surfList.SelectRecSurf(i).mck1 = 0;
						surfList.SelectRecSurf(i).mck2 = 0;
						surfList.SelectRecSurf(i).mck3 = 0;
						surfList.SelectRecSurf(i).mck4 = 0;
						surfList.SelectRecSurf(i).mck5 = 0;
						surfList.SelectRecSurf(i).mck6 = 0;
						surfList.SelectRecSurf(i).mck7 = 0;
					}
					// PML parameter is unset
					pmlR = 0;
					pmlT = 0;

					this.pmlLTextBox.Enabled=false;
					this.PMLConfigButton.Enabled=false;
					
					// Only fr and sd are enabled for this type.
					this.frTextBox.Enabled=true;
					this.sdTextBox.Enabled=true;
					this.ziTextBox.Enabled=false;
					this.m1TextBox.Enabled=false;
					this.m2TextBox.Enabled=false;
					this.m3TextBox.Enabled=false;
					this.c1TextBox.Enabled=false;
					this.c2TextBox.Enabled=false;
					this.k1TextBox.Enabled=false;
					this.k2TextBox.Enabled=false;
					this.mppDTextBox.Enabled=false;
					this.mppPTextBox.Enabled=false;
					this.mppTTextBox.Enabled=false;
					this.mppSDTextBox.Enabled=false;

					// Resetting frTextBox and sdTextBox to zero does not reach mck1 or mck2,
					// because their handlers see the raised flag.
					changingSelectedItems=true;
					this.pmlLTextBox.Text = String.Format("{0:0}", 0);	
					this.frTextBox.Text = String.Format("{0:E}", 0);	
					this.sdTextBox.Text = String.Format("{0:E}", 0);	
					this.ziTextBox.Text = String.Format("{0:E}", 0);	
					this.m1TextBox.Text = String.Format("{0:E}", 0);	
					this.m2TextBox.Text = String.Format("{0:E}", 0);	
					this.m3TextBox.Text = String.Format("{0:E}", 0);	
					this.c1TextBox.Text = String.Format("{0:E}", 0);	
					this.c2TextBox.Text = String.Format("{0:E}", 0);	
					this.k1TextBox.Text = String.Format("{0:E}", 0);	
					this.k2TextBox.Text = String.Format("{0:E}", 0);	
					this.mppDTextBox.Text = String.Format("{0:E}", 0);	
					this.mppPTextBox.Text = String.Format("{0:E}", 0);	
					this.mppTTextBox.Text = String.Format("{0:E}", 0);	
					this.mppSDTextBox.Text = String.Format("{0:E}", 0);	
					changingSelectedItems=false;
					
					closeDXFDisp();
					deletePML();

					selectedGlayed();	// Gray out a selected surface
					allUpdate();		// Draw all surface
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						samePlaneBoundary(i);
					}
					refocus = true;
					reopenDXFDisp();	
				}
			}
		}

		/// <summary>
		/// Type 7 takes one value from ziTextBox. It is stored in mck1, and its handler accepts it
		/// only when 0 &lt; Zi &lt;= 1.
		/// </summary>
		private void b7RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (b7RadioButton.Checked)
			{
				if(!changingSelectedItems)
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						surfList.SelectRecSurf(i).boundCon = 7;
						surfList.SelectRecSurf(i).pmlflag = 0;
						surfList.SelectRecSurf(i).pmlReduction = 0;
						surfList.SelectRecSurf(i).pmlLayer = 0;	
						surfList.SelectRecSurf(i).pmlTaper = 0;
						surfList.SelectRecSurf(i).pmlDelta = 0;
						surfList.SelectRecSurf(i).mck1 = 0;
						surfList.SelectRecSurf(i).mck2 = 0;
						surfList.SelectRecSurf(i).mck3 = 0;
						surfList.SelectRecSurf(i).mck4 = 0;
						surfList.SelectRecSurf(i).mck5 = 0;
						surfList.SelectRecSurf(i).mck6 = 0;
						surfList.SelectRecSurf(i).mck7 = 0;
					}
					// PML parameter is unset
					pmlR = 0;
					pmlT = 0;

					this.pmlLTextBox.Enabled=false;
					this.PMLConfigButton.Enabled=false;
					
					this.frTextBox.Enabled=false;
					this.sdTextBox.Enabled=false;
					// Only zi is enabled. Its box is reset to 0 below, a value its handler would
					// reject as out of range anyway, so mck1 stays 0 until a value in range is
					// typed.
					this.ziTextBox.Enabled=true;
					this.m1TextBox.Enabled=false;
					this.m2TextBox.Enabled=false;
					this.m3TextBox.Enabled=false;
					this.c1TextBox.Enabled=false;
					this.c2TextBox.Enabled=false;
					this.k1TextBox.Enabled=false;
					this.k2TextBox.Enabled=false;
					this.mppDTextBox.Enabled=false;
					this.mppPTextBox.Enabled=false;
					this.mppTTextBox.Enabled=false;
					this.mppSDTextBox.Enabled=false;

					changingSelectedItems=true;
					this.pmlLTextBox.Text = String.Format("{0:0}", 0);	
					this.frTextBox.Text = String.Format("{0:E}", 0);	
					this.sdTextBox.Text = String.Format("{0:E}", 0);	
					this.ziTextBox.Text = String.Format("{0:E}", 0);	
					this.m1TextBox.Text = String.Format("{0:E}", 0);	
					this.m2TextBox.Text = String.Format("{0:E}", 0);	
					this.m3TextBox.Text = String.Format("{0:E}", 0);	
					this.c1TextBox.Text = String.Format("{0:E}", 0);	
					this.c2TextBox.Text = String.Format("{0:E}", 0);	
					this.k1TextBox.Text = String.Format("{0:E}", 0);	
					this.k2TextBox.Text = String.Format("{0:E}", 0);	
					this.mppDTextBox.Text = String.Format("{0:E}", 0);	
					this.mppPTextBox.Text = String.Format("{0:E}", 0);	
					this.mppTTextBox.Text = String.Format("{0:E}", 0);	
					this.mppSDTextBox.Text = String.Format("{0:E}", 0);	
					changingSelectedItems=false;
					
					closeDXFDisp();
					deletePML();

					selectedGlayed();	// Gray out a selected surface
					allUpdate();		// Draw all surface
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						samePlaneBoundary(i);
					}
					refocus = true;
					reopenDXFDisp();	
				}
			}
		}

		/// <summary>
		/// Type 8 enables m1, m2, c1, c2, k1 and k2, which fill mck1, mck2, mck4, mck5, mck6 and
		/// mck7. m3 stays disabled, so mck3 keeps the 0 set in the loop below.
		/// </summary>
		private void b8RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (b8RadioButton.Checked)
			{
				if(!changingSelectedItems)
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						// Every mck slot is zeroed, including mck3, which no enabled box can
						// change for this type.
						surfList.SelectRecSurf(i).boundCon = 8;
						surfList.SelectRecSurf(i).pmlflag = 0;
						surfList.SelectRecSurf(i).pmlReduction = 0;
						surfList.SelectRecSurf(i).pmlLayer = 0;	
						surfList.SelectRecSurf(i).pmlTaper = 0;
						surfList.SelectRecSurf(i).pmlDelta = 0;
						surfList.SelectRecSurf(i).mck1 = 0;
						surfList.SelectRecSurf(i).mck2 = 0;
						surfList.SelectRecSurf(i).mck3 = 0;
						surfList.SelectRecSurf(i).mck4 = 0;
						surfList.SelectRecSurf(i).mck5 = 0;
						surfList.SelectRecSurf(i).mck6 = 0;
						surfList.SelectRecSurf(i).mck7 = 0;
					}
					// PML parameter is unset
					pmlR = 0;
					pmlT = 0;

					this.pmlLTextBox.Enabled=false;
					this.PMLConfigButton.Enabled=false;
					
					this.frTextBox.Enabled=false;
					this.sdTextBox.Enabled=false;
					this.ziTextBox.Enabled=false;
					// m3TextBox stays off; enabling it is the only difference between this enable
					// pattern and the one for type 9.
					this.m1TextBox.Enabled=true;
					this.m2TextBox.Enabled=true;
					this.m3TextBox.Enabled=false;
					this.c1TextBox.Enabled=true;
					this.c2TextBox.Enabled=true;
					this.k1TextBox.Enabled=true;
					this.k2TextBox.Enabled=true;
					this.mppDTextBox.Enabled=false;
					this.mppPTextBox.Enabled=false;
					this.mppTTextBox.Enabled=false;
					this.mppSDTextBox.Enabled=false;

					changingSelectedItems=true;
					this.pmlLTextBox.Text = String.Format("{0:0}", 0);	
					this.frTextBox.Text = String.Format("{0:E}", 0);	
					this.sdTextBox.Text = String.Format("{0:E}", 0);	
					this.ziTextBox.Text = String.Format("{0:E}", 0);	
					this.m1TextBox.Text = String.Format("{0:E}", 0);	
					this.m2TextBox.Text = String.Format("{0:E}", 0);	
					this.m3TextBox.Text = String.Format("{0:E}", 0);	
					this.c1TextBox.Text = String.Format("{0:E}", 0);	
					this.c2TextBox.Text = String.Format("{0:E}", 0);	
					this.k1TextBox.Text = String.Format("{0:E}", 0);	
					this.k2TextBox.Text = String.Format("{0:E}", 0);	
					this.mppDTextBox.Text = String.Format("{0:E}", 0);	
					this.mppPTextBox.Text = String.Format("{0:E}", 0);	
					this.mppTTextBox.Text = String.Format("{0:E}", 0);	
					this.mppSDTextBox.Text = String.Format("{0:E}", 0);	
					changingSelectedItems=false;
					
					closeDXFDisp();
					deletePML();

					selectedGlayed();	// Gray out a selected surface
					allUpdate();		// Draw all surface
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						samePlaneBoundary(i);
					}
					refocus = true;
					reopenDXFDisp();	
				}
			}
		}

		/// <summary>
		/// Type 9 enables all seven m, c and k boxes, so each slot from mck1 to mck7 can take a
		/// typed value.
		/// </summary>
		private void b9RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (b9RadioButton.Checked)
			{
				if(!changingSelectedItems)
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						// All slots start at 0, so any of the seven boxes the user leaves alone
						// contributes 0.
						surfList.SelectRecSurf(i).boundCon = 9;
						surfList.SelectRecSurf(i).pmlflag = 0;
						surfList.SelectRecSurf(i).pmlReduction = 0;
						surfList.SelectRecSurf(i).pmlLayer = 0;	
						surfList.SelectRecSurf(i).pmlTaper = 0;
						surfList.SelectRecSurf(i).pmlDelta = 0;
						surfList.SelectRecSurf(i).mck1 = 0;
						surfList.SelectRecSurf(i).mck2 = 0;
						surfList.SelectRecSurf(i).mck3 = 0;
						surfList.SelectRecSurf(i).mck4 = 0;
						surfList.SelectRecSurf(i).mck5 = 0;
						surfList.SelectRecSurf(i).mck6 = 0;
						surfList.SelectRecSurf(i).mck7 = 0;
					}
					// PML parameter is unset
					pmlR = 0;
					pmlT = 0;

					this.pmlLTextBox.Enabled=false;
					this.PMLConfigButton.Enabled=false;
					
					this.frTextBox.Enabled=false;
					this.sdTextBox.Enabled=false;
					this.ziTextBox.Enabled=false;
					// m3 is enabled here, unlike type 8.
					this.m1TextBox.Enabled=true;
					this.m2TextBox.Enabled=true;
					this.m3TextBox.Enabled=true;
					this.c1TextBox.Enabled=true;
					this.c2TextBox.Enabled=true;
					this.k1TextBox.Enabled=true;
					this.k2TextBox.Enabled=true;
					this.mppDTextBox.Enabled=false;
					this.mppPTextBox.Enabled=false;
					this.mppTTextBox.Enabled=false;
					this.mppSDTextBox.Enabled=false;

					changingSelectedItems=true;
					this.pmlLTextBox.Text = String.Format("{0:0}", 0);	
					this.frTextBox.Text = String.Format("{0:E}", 0);	
					this.sdTextBox.Text = String.Format("{0:E}", 0);	
					this.ziTextBox.Text = String.Format("{0:E}", 0);	
					this.m1TextBox.Text = String.Format("{0:E}", 0);	
					this.m2TextBox.Text = String.Format("{0:E}", 0);	
					this.m3TextBox.Text = String.Format("{0:E}", 0);	
					this.c1TextBox.Text = String.Format("{0:E}", 0);	
					this.c2TextBox.Text = String.Format("{0:E}", 0);	
					this.k1TextBox.Text = String.Format("{0:E}", 0);	
					this.k2TextBox.Text = String.Format("{0:E}", 0);	
					this.mppDTextBox.Text = String.Format("{0:E}", 0);	
					this.mppPTextBox.Text = String.Format("{0:E}", 0);	
					this.mppTTextBox.Text = String.Format("{0:E}", 0);	
					this.mppSDTextBox.Text = String.Format("{0:E}", 0);	
					changingSelectedItems=false;
					
					closeDXFDisp();
					deletePML();

					selectedGlayed();	// Gray out a selected surface
					allUpdate();		// Draw all surface
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						samePlaneBoundary(i);
					}
					refocus = true;
					reopenDXFDisp();	
				}
			}
		}

		/// <summary>
		/// Type 10 enables only the four mpp boxes. mppDTextBox_TextChanged below stores its value
		/// in mck1 after scaling it by unitLength.
		/// </summary>
		private void b10RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (b10RadioButton.Checked)
			{
				if(!changingSelectedItems)
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						// Clearing mck1 here means a fresh type-10 surface has a zero mppD value
						// until the box is edited.
						surfList.SelectRecSurf(i).boundCon = 10;
						surfList.SelectRecSurf(i).pmlflag = 0;
						surfList.SelectRecSurf(i).pmlReduction = 0;
						surfList.SelectRecSurf(i).pmlLayer = 0;	
						surfList.SelectRecSurf(i).pmlTaper = 0;
						surfList.SelectRecSurf(i).pmlDelta = 0;
						surfList.SelectRecSurf(i).mck1 = 0;
						surfList.SelectRecSurf(i).mck2 = 0;
						surfList.SelectRecSurf(i).mck3 = 0;
						surfList.SelectRecSurf(i).mck4 = 0;
						surfList.SelectRecSurf(i).mck5 = 0;
						surfList.SelectRecSurf(i).mck6 = 0;
						surfList.SelectRecSurf(i).mck7 = 0;
					}
					// PML parameter is unset
					pmlR = 0;
					pmlT = 0;

					this.pmlLTextBox.Enabled=false;
					this.PMLConfigButton.Enabled=false;
					
					this.frTextBox.Enabled=false;
					this.sdTextBox.Enabled=false;
					this.ziTextBox.Enabled=false;
					this.m1TextBox.Enabled=false;
					this.m2TextBox.Enabled=false;
					this.m3TextBox.Enabled=false;
					this.c1TextBox.Enabled=false;
					this.c2TextBox.Enabled=false;
					this.k1TextBox.Enabled=false;
					this.k2TextBox.Enabled=false;
					// Only the mpp boxes are enabled for this type.
					this.mppDTextBox.Enabled=true;
					this.mppPTextBox.Enabled=true;
					this.mppTTextBox.Enabled=true;
					this.mppSDTextBox.Enabled=true;

					changingSelectedItems=true;
					this.pmlLTextBox.Text = String.Format("{0:0}", 0);	
					this.frTextBox.Text = String.Format("{0:E}", 0);	
					this.sdTextBox.Text = String.Format("{0:E}", 0);	
					this.ziTextBox.Text = String.Format("{0:E}", 0);	
					this.m1TextBox.Text = String.Format("{0:E}", 0);	
					this.m2TextBox.Text = String.Format("{0:E}", 0);	
					this.m3TextBox.Text = String.Format("{0:E}", 0);	
					this.c1TextBox.Text = String.Format("{0:E}", 0);	
					this.c2TextBox.Text = String.Format("{0:E}", 0);	
					this.k1TextBox.Text = String.Format("{0:E}", 0);	
					this.k2TextBox.Text = String.Format("{0:E}", 0);	
					this.mppDTextBox.Text = String.Format("{0:E}", 0);	
					this.mppPTextBox.Text = String.Format("{0:E}", 0);	
					this.mppTTextBox.Text = String.Format("{0:E}", 0);	
					this.mppSDTextBox.Text = String.Format("{0:E}", 0);	
					changingSelectedItems=false;
					
					closeDXFDisp();
					deletePML();

					selectedGlayed();	// Gray out a selected surface
					allUpdate();		// Draw all surface
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						samePlaneBoundary(i);
					}
					refocus = true;
					reopenDXFDisp();	
				}
			}
		}
		#endregion

		#region TextBox events
		/// <summary>
		/// Parses frTextBox and, when the text is a number of at least 0, writes it to mck1 of each
		/// selected surface. Text that fails to parse, is negative or is empty changes nothing. For
		/// example, the partial inputs "-" or "1e" keep the last valid value while the user is
		/// still typing.
		/// </summary>
		private void frTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(!changingSelectedItems)
			{
				double fr = 0;
				// Zero is accepted, because the test is fr >= 0 rather than a strict bound.
				// TryParse follows the current culture, so the decimal separator must match it.
				if(double.TryParse(this.frTextBox.Text, out fr) && (fr>=0))
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						surfList.SelectRecSurf(i).mck1 = fr;
						// samePlaneBoundary and allUpdate run inside the loop once per surface, so
						// with three surfaces selected the whole drawing is refreshed three times.
						samePlaneBoundary(i);
						allUpdate();	// Draw all surface
					}
				}
				// This runs outside the parse test, so the selection is grayed again even when the
				// text was rejected.
				selectedGlayed();	// Gray out a selected surface
			}
		}
		/// <summary>
		/// Same pattern as frTextBox: a value of at least 0 goes to mck2 of each selected surface,
		/// which is the slot m2 also uses.
		/// </summary>
		private void sdTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(!changingSelectedItems)
			{
				double sd = 0;
				if(double.TryParse(this.sdTextBox.Text, out sd) && (sd>=0))
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						surfList.SelectRecSurf(i).mck2 = sd;
						samePlaneBoundary(i);
						allUpdate();	// Draw all surface
					}
				}
				selectedGlayed();	// Gray out a selected surface
			}
		}
		/// <summary>
		/// Zi must satisfy 0 &lt; Zi &lt;= 1. "0.5" is stored in mck1, while "0", "1.5" or "-0.2"
		/// are ignored. Zi shares mck1 with fr, m1 and mppD, and which meaning applies depends on
		/// the boundary type that enabled the box.
		/// </summary>
		private void ziTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(!changingSelectedItems)
			{
				double Zi = 0;
				// Both bounds are checked after the parse; the && chain stops at a failed parse,
				// so Zi is never tested while holding TryParse's default 0.
				if(double.TryParse(this.ziTextBox.Text, out Zi) && (Zi>0) && (Zi<=1))
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						surfList.SelectRecSurf(i).mck1 = Zi;
						samePlaneBoundary(i);
						allUpdate();	// Draw all surface
					}
				}
				selectedGlayed();	// Gray out a selected surface
			}
		}
		/// <summary>
		/// m1 goes to mck1, the same slot as fr and zi. Only types 8 and 9 enable this box.
		/// </summary>
		private void m1TextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(!changingSelectedItems)
			{
				double m1 = 0;
				if(double.TryParse(this.m1TextBox.Text, out m1) && (m1>=0))
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						surfList.SelectRecSurf(i).mck1 = m1;
						samePlaneBoundary(i);
						allUpdate();	// Draw all surface
					}
				}
				selectedGlayed();	// Gray out a selected surface
			}
		}

		/// <summary>
		/// m2 goes to mck2, the slot shared with sd.
		/// </summary>
		private void m2TextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(!changingSelectedItems)
			{
				double m2 = 0;
				if(double.TryParse(this.m2TextBox.Text, out m2) && (m2>=0))
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						surfList.SelectRecSurf(i).mck2 = m2;
						samePlaneBoundary(i);
						allUpdate();	// Draw all surface
					}
				}
				selectedGlayed();	// Gray out a selected surface
			}
		}
		/// <summary>
		/// m3 goes to mck3. Only type 9 enables this box.
		/// </summary>
		private void m3TextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(!changingSelectedItems)
			{
				double m3 = 0;
				if(double.TryParse(this.m3TextBox.Text, out m3) && (m3>=0))
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						surfList.SelectRecSurf(i).mck3 = m3;
						samePlaneBoundary(i);
						allUpdate();	// Draw all surface
					}
				}
				selectedGlayed();	// Gray out a selected surface
			}
		}
		/// <summary>
		/// The c and k boxes map in order: c1 to mck4, c2 to mck5, k1 to mck6 and k2 to mck7. Each
		/// accepts only values of at least 0.
		/// </summary>
		private void c1TextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(!changingSelectedItems)
			{
				double c1 = 0;
				if(double.TryParse(this.c1TextBox.Text, out c1) && (c1>=0))
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						surfList.SelectRecSurf(i).mck4 = c1;
						samePlaneBoundary(i);
						allUpdate();	// Draw all surface
					}
				}
				selectedGlayed();	// Gray out a selected surface
			}
		}
		/// <summary>
		/// c2 fills mck5. Types 8 and 9 enable it.
		/// </summary>
		private void c2TextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(!changingSelectedItems)
			{
				double c2 = 0;
				if(double.TryParse(this.c2TextBox.Text, out c2) && (c2>=0))
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						surfList.SelectRecSurf(i).mck5 = c2;
						samePlaneBoundary(i);
						allUpdate();	// Draw all surface
					}
				}
				selectedGlayed();	// Gray out a selected surface
			}
		}
		/// <summary>
		/// k1 fills mck6, under the same non-negative rule.
		/// </summary>
		private void k1TextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(!changingSelectedItems)
			{
				double k1= 0;
				if(double.TryParse(this.k1TextBox.Text, out k1) && (k1>=0))
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						surfList.SelectRecSurf(i).mck6 = k1;
						samePlaneBoundary(i);
						allUpdate();	// Draw all surface
					}
				}
				selectedGlayed();	// Gray out a selected surface
			}
		}
		/// <summary>
		/// k2 fills mck7, the last slot of the set.
		/// </summary>
		private void k2TextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(!changingSelectedItems)
			{
				double k2 = 0;
				if(double.TryParse(this.k2TextBox.Text, out k2) && (k2>=0))
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
						surfList.SelectRecSurf(i).mck7 = k2;
						samePlaneBoundary(i);
						allUpdate();	// Draw all surface
					}
				}
				selectedGlayed();	// Gray out a selected surface
			}
		}
		#endregion

		#region Textbox events mpp
		/// <summary>
		/// Accepts a value of at least 0 and scales it by unitLength before storing it in mck1.
		/// With unitLength 0 it is divided by 1,000,000, with 1 by 1,000, and with 2 it is kept, so
		/// an entry of 5 becomes 0.000005, 0.005 or 5.
		/// </summary>
		private void mppDTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(!changingSelectedItems)
			{
				double  mppD= 0;
				if(double.TryParse(this.mppDTextBox.Text, out mppD) && (mppD>=0))
				{
					foreach(int i in SurfListListBox.SelectedIndices)
					{
					
						// For any unitLength other than 0, 1 or 2, no branch runs and mck1 keeps
						// its old value. samePlaneBoundary and allUpdate still run for that
						// surface.
						if(unitLength==0)
						{
							surfList.SelectRecSurf(i).mck1 = mppD/1000000;
						}
						else if(unitLength==1)
						{
							surfList.SelectRecSurf(i).mck1 = mppD/1000;	
						}
						else if(unitLength==2)
						{
							surfList.SelectRecSurf(i).mck1 = mppD;	
						}

						samePlaneBoundary(i);
						allUpdate();	// Draw all surface
					}
				}
				selectedGlayed();	// Gray out a selected surface
			}
		}
		#endregion
	}
}
