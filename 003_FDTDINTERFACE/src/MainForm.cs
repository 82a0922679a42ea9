/*
 * Holds the state of the simulation interface form and reacts to its menus and its surface list.
 * The state covers unit choices, frequency settings, surface, material, grid and PML lists,
 * genetic-algorithm settings and the 3D view setup. The constructor builds the form's controls,
 * then a palette of translucent colours and a random number generator. When the user selects
 * surfaces, the selection handler selects each surface's material and sets the boundary-condition
 * radio buttons and parameter boxes from the stored surface data. It then calls selectedGlayed and
 * allUpdate, and raises changesurfflag if a form titled "Viewer" is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace FDTD_INTERFACE
{
	// Windows Form 

	public partial class MainForm : System.Windows.Forms.Form
	{
		// Components

		private System.Windows.Forms.Button PMLConfigButton;

		// Data

		private double err = 1e-10;			// angle resolution
		private double everr = 1e-5;			// the rate of error of angle in the case that angle is slightly far from 90deg
		private double jderr = 0.5;			// the rate of error of electrical conductivity and magnetic conductivity
		/// <summary>
		/// Chooses the factor the selection handler applies to the stored lengths of boundary
		/// condition 10 before showing them: 1e6 for 0, 1e3 for 1, 1 for 2.
		/// </summary>
		private byte unitLength = 1;			// 0=[micro meter] 1=[mm] 2=[m]
		private byte unitTime = 1;			// 0=[us] 1=[ms] 2=[s]
		private byte unitFreq = 1;			// 1=[Hz] 2=[kHz] 3=[MHz]
		private byte prevUnitLength = 1;
		private byte prevUnitTime = 1;
		private byte prevUnitFreq = 1;
		private double ppw1 = 20;					// PPWd
		private double fmin = 15.625;				// fmin
		private double fmax = 4000;					// fmax
		private int octn = 48;						// OCTN

		/// <summary>
		/// Indexed in step with SurfListListBox: the selection handler passes a list-box index
		/// straight to SelectRecSurf, so both must hold the same surfaces in the same order.
		/// </summary>
		private RecSurfList surfList = new RecSurfList();
		private StringList matList = new StringList();		// [I]
		/// <summary>
		/// Index j here is paired with row j of MatListListBox; the selection handler compares each
		/// entry's type with the material name parsed from a surface row.
		/// </summary>
		private MatConstList matConstList = new MatConstList();		// [J]
		/// <summary>
		/// Re-entrancy guard: while true, the selection handler skips its refresh block, so
		/// selection changes it makes itself do not restart the refresh.
		/// </summary>
		private bool changingSelectedItems;
		private PMLBoxList pmlBoxList = new PMLBoxList();
		private System.Collections.Generic.List<int> checkedIndices = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> colorTrans = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<RecSurf> boxSurfList = new System.Collections.Generic.List<RecSurf>();
		private System.Collections.Generic.List<receivePoint3D> rptList = new System.Collections.Generic.List<receivePoint3D>();
		private System.Collections.Generic.List<receiveSurf> srfList = new System.Collections.Generic.List<receiveSurf>();
		private System.Collections.Generic.List<PointIJK> pointIJKList = new System.Collections.Generic.List<PointIJK>();
		/// <summary>
		/// Set true by the selection handler whenever a form whose Text is "Viewer" is open.
		/// </summary>
		private bool changesurfflag;
		private GridConfList xGridList = new GridConfList();
		private GridConfList yGridList = new GridConfList();
		private GridConfList zGridList = new GridConfList();
		private MsdConstList msdConstList = new MsdConstList();
		/// <summary>
		/// Starts at 1.0e50 so that any real cell size compared against it is smaller.
		/// </summary>
		private double cpxMin = 1.0e50;				// Minimum dx among GuBun [m]
		private double cpyMin = 1.0e50;				// Minimum dy among GuBun [m]
		private double cpzMin = 1.0e50;				// Minimum dz among GuBun [m]
		/// <summary>
		/// Created once in the constructor and kept for the life of the form.
		/// </summary>
		private Random rnd;

		// Application Data

		private string currentFileName = "";		// Path name+Filenames
		private string currentFileNameTrim = "";	// Filename(Only)
		private Point3D sourcePoint = new Point3D();
		private Point3D receivePoint = new Point3D();
		/// <summary>
		/// Works out to about (1.299, -2.25, 1.5): x = 1.5*0.866, y = -3*0.866*0.866 = -2.25.
		/// </summary>
		private Point3D cameraPosition = new Point3D(1.5 * Math.Sqrt(3) / 2, -3 * Math.Sqrt(3) / 2 * Math.Sqrt(3) / 2, 1.5);
		private Point3D viewPosition = new Point3D(0, 0, 0);

		// DisplayForm Data

		private Size dispSize = new Size(640, 480);
		private Point dispLocation = new Point(40, 40);
		private bool dispResize = true;

		// GA Data

		private int gaBitLength = 30;
		private int numberOfParents = 30;
		private int numberOfChildren = 50;
		private double mutationRatio = 0.03;
		private double mMin = 0.0001;
		private double mMax = 1000;
		private double cMin = 1.0e-6;
		private double cMax = 1.0e+8;
		private double kMin = 0.0001;
		private double kMax = 1.0e+11;
		private int generationMax = 50;
		private double combiRatio = 100;
		private double tmpaverror = 1.0e50;
		private string tmpmatname = "";
		/// <summary>
		/// Copied from the surface last handled by the selection handler (pmlReduction and
		/// pmlTaper).
		/// </summary>
		private double pmlR;
		private double pmlT;

		/// <summary>
		/// InitializeComponent must run first, because everything after it and every handler uses
		/// controls it creates.
		/// </summary>
		public MainForm()
		{
			// Required for Windows Forms designer support.

			InitializeComponent();

			// Make Color List for ShapeArray

			colorTrans.Clear();
			// Seven ARGB values, each with alpha 32 of 255 (about 12.5% opacity), stored as ints
			// through ToArgb.
			colorTrans.Add(Color.FromArgb(32, 31, 73, 125).ToArgb());
			colorTrans.Add(Color.FromArgb(32, 118, 146, 60).ToArgb());
			colorTrans.Add(Color.FromArgb(32, 247, 150, 70).ToArgb());
			colorTrans.Add(Color.FromArgb(32, 128, 100, 162).ToArgb());
			colorTrans.Add(Color.FromArgb(32, 75, 172, 198).ToArgb());
			colorTrans.Add(Color.FromArgb(32, 79, 129, 189).ToArgb());
			colorTrans.Add(Color.FromArgb(32, 192, 80, 77).ToArgb());

			// Create a random number generator.
			rnd = new Random();
		}

		/// <summary>
		/// Closing the form runs the normal FormClosing and FormClosed events.
		/// </summary>
		private void exitMenu_Click(object sender, System.EventArgs e)
		{
			Close();					// Closes FormMain
		}

		private void verinfoMenu_Click(object sender, System.EventArgs e)
		{
			// Shown modally with this form as owner, so the main form is blocked until the dialog
			// closes.
			VerinfoForm dlg = new VerinfoForm();
			dlg.ShowDialog(this);		// Version Info.
		}

		private void helpEnSubMenu_Click(object sender, System.EventArgs e)
		{
			// Opens a compiled HTML help file by relative name; the English and Japanese menu
			// items differ only in the file.
			Help.ShowHelp(this, "VA-FDTD_INTERFACE_HELP_en.chm");
		}

		private void helpJpSubMenu_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, "VA-FDTD_INTERFACE_HELP_jp.chm");
		}

		/// <summary>
		/// Loops over every selected row, so with several rows selected, the text boxes, radio
		/// buttons and pmlR/pmlT end up holding the values of the last one.
		/// </summary>
		private void SurfListListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Stop recursive calls.
			if (!changingSelectedItems)
			{
				// Set before any control is changed, because SetSelected on MatListListBox and the
				// radio-button changes below can raise further events.
				changingSelectedItems = true;

				// refresh regarding selected items 
				foreach (int i in SurfListListBox.SelectedIndices)
				{
					// ("La1 (logper)...")
					// start position of material name

					int stindex, eindex;
					string matchratio;

					// The name runs from two characters after ':' (skipping the colon and a space)
					// to just before the space ahead of '('. For "S1: Concrete (", ':' is at 2 and
					// '(' at 13, so Substring(4, 8) gives "Concrete". A row with no '(' makes the
					// length negative and Substring throws.
					stindex = SurfListListBox.Items[i].ToString().IndexOf(':');

					// last position of material name
					// (find space between material name and '(')

					eindex = SurfListListBox.Items[i].ToString().IndexOf('(');

					// material name etch and refresh the selected item in list box

					matchratio = SurfListListBox.Items[i].ToString().Substring(stindex + 2, eindex - stindex - 3);
					// Only the first material whose type matches is selected;
					// MatListListBox.Items.Count bounds the loop, so the list box and matConstList
					// must be the same length.
					for (int j = 0; j < MatListListBox.Items.Count; j++)
					{
						if (matchratio.Equals(matConstList.SelectMatConst(j).type))
						{
							MatListListBox.SetSelected(j, true);
							break;
						}
					}

					// Check whether restrictions for boundary conditions are guaranteed or not

					Vector3D v1 = new Vector3D(1, 0, 0);
					Vector3D v2 = new Vector3D(0, 1, 0);
					Vector3D v3 = new Vector3D(0, 0, 1);
					if (Math.Abs(Math.Abs(surfList.SelectRecSurf(i).norm.UnitPML * v1) - 1) < err
							  || Math.Abs(Math.Abs(surfList.SelectRecSurf(i).norm.UnitPML * v2) - 1) < err
							  || Math.Abs(Math.Abs(surfList.SelectRecSurf(i).norm.UnitPML * v3) - 1) < err)
					{
						b1RadioButton.Enabled = true;
						b4RadioButton.Enabled = true;
						b5RadioButton.Enabled = true;
					}
					else
					{
						b1RadioButton.Enabled = false;
						b4RadioButton.Enabled = false;
						b5RadioButton.Enabled = false;
					}

					// Boundary Conditions

					switch (surfList.SelectRecSurf(i).boundCon)
					{
						case 0:
							b0RadioButton.Checked = true;
							pmlLTextBox.Enabled = false;
							PMLConfigButton.Enabled = false;
							frTextBox.Enabled = false;
							sdTextBox.Enabled = false;
							ziTextBox.Enabled = false;
							m1TextBox.Enabled = false;
							m2TextBox.Enabled = false;
							m3TextBox.Enabled = false;
							c1TextBox.Enabled = false;
							c2TextBox.Enabled = false;
							k1TextBox.Enabled = false;
							k2TextBox.Enabled = false;
							mppDTextBox.Enabled = false;
							mppPTextBox.Enabled = false;
							mppTTextBox.Enabled = false;
							mppSDTextBox.Enabled = false;
							break;

						// Only the PML condition enables the layer count box and the PML
						// configuration button.
						case 1:
							b1RadioButton.Checked = true;
							pmlLTextBox.Enabled = true;
							PMLConfigButton.Enabled = true;
							frTextBox.Enabled = false;
							sdTextBox.Enabled = false;
							ziTextBox.Enabled = false;
							m1TextBox.Enabled = false;
							m2TextBox.Enabled = false;
							m3TextBox.Enabled = false;
							c1TextBox.Enabled = false;
							c2TextBox.Enabled = false;
							k1TextBox.Enabled = false;
							k2TextBox.Enabled = false;
							mppDTextBox.Enabled = false;
							mppPTextBox.Enabled = false;
							mppTTextBox.Enabled = false;
							mppSDTextBox.Enabled = false;
							break;

						case 2:
							b2RadioButton.Checked = true;
							pmlLTextBox.Enabled = false;
							PMLConfigButton.Enabled = false;
							frTextBox.Enabled = false;
							sdTextBox.Enabled = false;
							ziTextBox.Enabled = false;
							m1TextBox.Enabled = false;
							m2TextBox.Enabled = false;
							m3TextBox.Enabled = false;
							c1TextBox.Enabled = false;
							c2TextBox.Enabled = false;
							k1TextBox.Enabled = false;
							k2TextBox.Enabled = false;
							mppDTextBox.Enabled = false;
							mppPTextBox.Enabled = false;
							mppTTextBox.Enabled = false;
							mppSDTextBox.Enabled = false;
							break;

						case 3:
							b3RadioButton.Checked = true;
							pmlLTextBox.Enabled = false;
							PMLConfigButton.Enabled = false;
							frTextBox.Enabled = false;
							sdTextBox.Enabled = false;
							ziTextBox.Enabled = false;
							m1TextBox.Enabled = false;
							m2TextBox.Enabled = false;
							m3TextBox.Enabled = false;
							c1TextBox.Enabled = false;
							c2TextBox.Enabled = false;
							k1TextBox.Enabled = false;
							k2TextBox.Enabled = false;
							mppDTextBox.Enabled = false;
							mppPTextBox.Enabled = false;
							mppTTextBox.Enabled = false;
							mppSDTextBox.Enabled = false;
							break;

						case 4:
							b4RadioButton.Checked = true;
							pmlLTextBox.Enabled = false;
							PMLConfigButton.Enabled = false;
							frTextBox.Enabled = false;
							sdTextBox.Enabled = false;
							ziTextBox.Enabled = false;
							m1TextBox.Enabled = false;
							m2TextBox.Enabled = false;
							m3TextBox.Enabled = false;
							c1TextBox.Enabled = false;
							c2TextBox.Enabled = false;
							k1TextBox.Enabled = false;
							k2TextBox.Enabled = false;
							mppDTextBox.Enabled = false;
							mppPTextBox.Enabled = false;
							mppTTextBox.Enabled = false;
							mppSDTextBox.Enabled = false;
							break;

						case 5:
							b5RadioButton.Checked = true;
							pmlLTextBox.Enabled = false;
							PMLConfigButton.Enabled = false;
							frTextBox.Enabled = false;
							sdTextBox.Enabled = false;
							ziTextBox.Enabled = false;
							m1TextBox.Enabled = false;
							m2TextBox.Enabled = false;
							m3TextBox.Enabled = false;
							c1TextBox.Enabled = false;
							c2TextBox.Enabled = false;
							k1TextBox.Enabled = false;
							k2TextBox.Enabled = false;
							mppDTextBox.Enabled = false;
							mppPTextBox.Enabled = false;
							mppTTextBox.Enabled = false;
							mppSDTextBox.Enabled = false;
							break;

						// Condition 6 uses the two boxes fr and sd, filled below from mck1 and
						// mck2.
						case 6:
							b6RadioButton.Checked = true;
							pmlLTextBox.Enabled = false;
							PMLConfigButton.Enabled = false;
							frTextBox.Enabled = true;
							sdTextBox.Enabled = true;
							ziTextBox.Enabled = false;
							m1TextBox.Enabled = false;
							m2TextBox.Enabled = false;
							m3TextBox.Enabled = false;
							c1TextBox.Enabled = false;
							c2TextBox.Enabled = false;
							k1TextBox.Enabled = false;
							k2TextBox.Enabled = false;
							mppDTextBox.Enabled = false;
							mppPTextBox.Enabled = false;
							mppTTextBox.Enabled = false;
							mppSDTextBox.Enabled = false;
							break;

						// Condition 7 uses one box, zi, filled from mck1.
						case 7:
							b7RadioButton.Checked = true;
							pmlLTextBox.Enabled = false;
							PMLConfigButton.Enabled = false;
							frTextBox.Enabled = false;
							sdTextBox.Enabled = false;
							ziTextBox.Enabled = true;
							m1TextBox.Enabled = false;
							m2TextBox.Enabled = false;
							m3TextBox.Enabled = false;
							c1TextBox.Enabled = false;
							c2TextBox.Enabled = false;
							k1TextBox.Enabled = false;
							k2TextBox.Enabled = false;
							mppDTextBox.Enabled = false;
							mppPTextBox.Enabled = false;
							mppTTextBox.Enabled = false;
							mppSDTextBox.Enabled = false;
							break;

						// Condition 8 uses m1, m2, c1, c2, k1 and k2, but not m3.
						case 8:
							b8RadioButton.Checked = true;
							pmlLTextBox.Enabled = false;
							PMLConfigButton.Enabled = false;
							frTextBox.Enabled = false;
							sdTextBox.Enabled = false;
							ziTextBox.Enabled = false;
							m1TextBox.Enabled = true;
							m2TextBox.Enabled = true;
							m3TextBox.Enabled = false;
							c1TextBox.Enabled = true;
							c2TextBox.Enabled = true;
							k1TextBox.Enabled = true;
							k2TextBox.Enabled = true;
							mppDTextBox.Enabled = false;
							mppPTextBox.Enabled = false;
							mppTTextBox.Enabled = false;
							mppSDTextBox.Enabled = false;
							break;

						// Condition 9 matches condition 8 but also enables m3.
						case 9:
							b9RadioButton.Checked = true;
							pmlLTextBox.Enabled = false;
							PMLConfigButton.Enabled = false;
							frTextBox.Enabled = false;
							sdTextBox.Enabled = false;
							ziTextBox.Enabled = false;
							m1TextBox.Enabled = true;
							m2TextBox.Enabled = true;
							m3TextBox.Enabled = true;
							c1TextBox.Enabled = true;
							c2TextBox.Enabled = true;
							k1TextBox.Enabled = true;
							k2TextBox.Enabled = true;
							mppDTextBox.Enabled = false;
							mppPTextBox.Enabled = false;
							mppTTextBox.Enabled = false;
							mppSDTextBox.Enabled = false;
							break;

						// Condition 10 uses the four mpp boxes, filled below from mck1 to mck4.
						case 10:
							b10RadioButton.Checked = true;
							pmlLTextBox.Enabled = false;
							PMLConfigButton.Enabled = false;
							frTextBox.Enabled = false;
							sdTextBox.Enabled = false;
							ziTextBox.Enabled = false;
							m1TextBox.Enabled = false;
							m2TextBox.Enabled = false;
							m3TextBox.Enabled = false;
							c1TextBox.Enabled = false;
							c2TextBox.Enabled = false;
							k1TextBox.Enabled = false;
							k2TextBox.Enabled = false;
							mppDTextBox.Enabled = true;
							mppPTextBox.Enabled = true;
							mppTTextBox.Enabled = true;
							mppSDTextBox.Enabled = true;
							break;
					}

					// Read for every surface, whatever its boundary condition, so these fields
					// always follow the last selected row.
					pmlR = surfList.SelectRecSurf(i).pmlReduction;
					pmlT = surfList.SelectRecSurf(i).pmlTaper;

					// PML layer numbers

					pmlLTextBox.Text = string.Format("{0:0}", surfList.SelectRecSurf(i).pmlLayer);

					// for multi-layered lossy medium

					if (surfList.SelectRecSurf(i).boundCon == 6)
					{
						// "{0:E}" prints six decimals and a three-digit exponent, e.g. 0 shows as
						// 0.000000E+000. Conditions other than 6 show zeros here.
						frTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck1);
						sdTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck2);
					}
					else
					{
						frTextBox.Text = string.Format("{0:E}", 0);
						sdTextBox.Text = string.Format("{0:E}", 0);
					}

					// Improved Multi-layered lossy medium

					if (surfList.SelectRecSurf(i).boundCon == 7)
					{
						ziTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck1);
					}
					else
					{
						ziTextBox.Text = string.Format("{0:E}", 0);
					}

					// On-axial Debye dispersive media or instant response Debye media  (Drude, Drude-Lorentz, Debye-Lorentz media)

					if (surfList.SelectRecSurf(i).boundCon == 8
						|| surfList.SelectRecSurf(i).boundCon == 9)
					{
						// Conditions 8 and 9 share one mapping: mck1 to mck3 go to m1 to m3, mck4
						// and mck5 to c1 and c2, and mck6 and mck7 to k1 and k2.
						m1TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck1);
						m2TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck2);
						m3TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck3);
						c1TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck4);
						c2TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck5);
						k1TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck6);
						k2TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck7);
					}
					else
					{
						m1TextBox.Text = string.Format("{0:E}", 0);
						m2TextBox.Text = string.Format("{0:E}", 0);
						m3TextBox.Text = string.Format("{0:E}", 0);
						c1TextBox.Text = string.Format("{0:E}", 0);
						c2TextBox.Text = string.Format("{0:E}", 0);
						k1TextBox.Text = string.Format("{0:E}", 0);
						k2TextBox.Text = string.Format("{0:E}", 0);
					}

					if (surfList.SelectRecSurf(i).boundCon == 10)
					{
						// The panel lengths are stored in metres and scaled to the selected length
						// unit. For example, a stored mck1 of 5e-4 shows as 5.000000E+002 in
						// [micro meter] and 5.000000E-001 in [mm]. Any unitLength other than 0, 1
						// or 2 leaves these boxes unchanged.
						if (unitLength == 0)           // [micro meter]
						{
							mppDTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck1 * 1e6);
						}
						else if (unitLength == 1)          // [mm]
						{
							mppDTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck1 * 1e3);
						}
						else if (unitLength == 2)          // [m]
						{
							mppDTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck1);
						}

						if (unitLength == 0)           // [micro meter]
						{
							mppPTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck2 * 1e6);
						}
						else if (unitLength == 1)          // [mm]
						{
							mppPTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck2 * 1e3);
						}
						else if (unitLength == 2)          // [m]
						{
							mppPTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck2);
						}

						if (unitLength == 0)           // [micro meter]
						{
							mppTTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck3 * 1e6);
						}
						else if (unitLength == 1)          // [mm]
						{
							mppTTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck3 * 1e3);
						}
						else if (unitLength == 2)          // [m]
						{
							mppTTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck3);
						}

						// Unlike the three boxes above, mck4 is shown as stored, with no unit
						// scaling.
						mppSDTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(i).mck4);
					}
					else
					{
						// Any other condition shows zeros, so values from an earlier selection do
						// not stay in these boxes.
						mppDTextBox.Text = string.Format("{0:E}", 0);
						mppPTextBox.Text = string.Format("{0:E}", 0);
						mppTTextBox.Text = string.Format("{0:E}", 0);
						mppSDTextBox.Text = string.Format("{0:E}", 0);
					}
				}

				// Select the same material as that in another surface
				selectedGlayed();

				// Cleared only after selectedGlayed, so any selection changes it makes also skip
				// the refresh block.
				changingSelectedItems = false;
			}

			// Runs on every call, including the nested calls the guard skips.
			allUpdate();

			// Checks every open form by its title; the flag is set once for each match found.
			foreach (Form a in Application.OpenForms)
			{
				if (a.Text == "Viewer")
				{
					changesurfflag = true;
				}
			}
		}
	}
}
