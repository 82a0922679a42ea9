/*
 * Resets the main form to its start state and keeps its derived labels in step with the model
 * lists. statusInitialize writes default values into the fields and controls of every tab while
 * changingSelectedItems is held true. allUpdate is the single entry point for refreshing: when
 * that flag is false, it runs the per-tab refresh steps in a fixed order. Those steps read
 * surfList, matConstList and the x, y and z grid lists, and convert stored metre and hertz values
 * into the display unit chosen by unitLength and unitFreq. They write labels and shared fields
 * such as the sound-speed extremes and freeboundflag. renewCameraPostition separately sets
 * cameraPosition from the PML-padded extents.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;

namespace FDTD_INTERFACE
{
	public partial class MainForm : System.Windows.Forms.Form
	{	//=====================ステータス初期化関数======================
		/// <summary>
		/// Puts fields and controls back to start values tab by tab: frequency, time, grids,
		/// source, receivers, output, region, boundary, fitting, material inputs, then file name
		/// and flags.
		/// </summary>
		private void statusInitialize()
		{//ステータス初期化
			
			// Set first so that control changes made during this reset, whose events may call
			// allUpdate, do not start recalculation. It is cleared again at the very end of the
			// method.
			changingSelectedItems = true;	// copyﾎﾞﾀﾝからの反芻など

			//周波数の初期化
			fmin = 15.625; fmax = 4000;
			// fmin and fmax are held in Hz, and the boxes show them in the current unit: 1 is Hz,
			// 2 is kHz, 3 is MHz. For example, fmax 4000 with unitFreq 2 shows 4000/1000 in {0:E}
			// form. Any other unitFreq value leaves both boxes as they were.
			if(unitFreq == 1)
			{
				minFreqTextBox.Text = string.Format("{0:E}",fmin);
				maxFreqTextBox.Text = string.Format("{0:E}",fmax);
			}
			else if(unitFreq == 2)
			{
				minFreqTextBox.Text = string.Format("{0:E}",fmin/1000);
				maxFreqTextBox.Text = string.Format("{0:E}",fmax/1000);
			}
			else if(unitFreq == 3)
			{
				minFreqTextBox.Text = string.Format("{0:E}",fmin/1000000);
				maxFreqTextBox.Text = string.Format("{0:E}",fmax/1000000);
			}
		
			//時刻の初期化
			dtTextBox.Text = string.Format("{0:E}",0);
			tmaxTextBox.Text = string.Format("{0:E}",0);
		
			//空間分割の初期化
			dxMaxLabel.Text = "0.000000E+000"; dyMaxLabel.Text = "0.000000E+000"; dzMaxLabel.Text = "0.000000E+000";
			dxRefLabel.Text = "0.000000E+000"; dyRefLabel.Text = "0.000000E+000"; dzRefLabel.Text = "0.000000E+000";
			dtRefLabel.Text = "0.000000E+000";
			// The stored grid lists and their combo boxes are cleared together, so no entry is
			// shown for a grid that no longer exists.
			xGridList.Clear(); yGridList.Clear(); zGridList.Clear();
			xGridComboBox.Items.Clear(); xGridComboBox.Text = "";
			yGridComboBox.Items.Clear(); yGridComboBox.Text = "";
			zGridComboBox.Items.Clear(); zGridComboBox.Text = "";
			// The grid input starts on the x axis.
			xGridRadioButton.Checked = true;
			
			iniPointTextBox.Text = "0.000000E+000";
			endPointTextBox.Text = "0.000000E+000";
			deltaTextBox.Text = "0.000000E+000";
			timeskipTextBox.Text = "1";

			//要素生成の初期化
			NormCheckBox.Checked = true;
			checkFileCheckBox.Checked = false; checkRptCheckBox.Checked = false;

			//2次元の場合はチェックボタンは使用不可とする
			calc2dCheckBox.Checked = false;
			// The 2D surface choices and their coordinate box are disabled because calc2dCheckBox
			// was just unchecked.
			surfYZ2dRadioButton.Enabled = false;
			surfXZ2dRadioButton.Enabled = false;
			surfXY2dRadioButton.Enabled = false;
			Surf2dTextBox.Enabled = false; Surf2dTextBox.Text = "0.000000E+000";

			//排除境界
			distexCheckBox.Checked = false;
			distexCheckBox.Enabled = false;

			sourcePoint = new Point3D();
			// At start only S0 can be chosen, so the source selection goes back to 0.
			sourceSel = 0;	// ☆スタート時は，S0のみが選択可能である.
			// All source signal parameters and the signal type start at zero.
			mul = 0; at = 0; t0 = 0; tdr = 0; ftdr = 0; signalType = 0;
			// Arrays are reset to empty, not null, so code that reads Length or loops over them
			// still works before any signal is loaded.
			tin = new double[0]; ftin = new double[0];
			tmax = 0; dt = 0; errFlag = false;
			// The tmp-prefixed copies of the signal type, samples and duration are reset along
			// with the working values.
			tmpsignalType = 0; tmptin = new double[0]; tmptdr = 0;
			// Peak and trough values of the time and frequency signals, with the times where they
			// occur, start at zero until a signal is loaded.
			tinMax = 0; tinMin = 0; tinMaxt = 0; tinMint = 0;
			ftinMax = 0; ftinMin = 0; ftinMaxt = 0; ftinMint = 0;
			// The point arrays used to draw the signal plots are emptied, so the Refresh calls
			// below draw no curve.
			ps = new System.Drawing.Point[0]; fps = new System.Drawing.Point[0];
			changedttmax = false;

			ssRadioButton.Checked = true;

			sourceXTextBox.Text = string.Format("{0:E}",0);
			sourceYTextBox.Text = string.Format("{0:E}",0);
			sourceZTextBox.Text = string.Format("{0:E}",0);
			
			sourceMulTextBox.Text = string.Format("{0:E}",0);
			sourceAtTextBox.Text = string.Format("{0:E}",0);
			sourceT0TextBox.Text = string.Format("{0:E}",0);

			// The multiplier, attenuation and start-time inputs are hidden together with their
			// labels and unit labels. Their values were zeroed just above.
			mulLabel.Visible = false; atLabel.Visible = false; t0Label.Visible = false;
			sourceMulTextBox.Visible = false; sourceAtTextBox.Visible = false; sourceT0TextBox.Visible = false;
			mulUnitLabel.Visible = false; atUnitLabel.Visible = false; t0UnitLabel.Visible = false;

			idrLabel.Text = string.Format("({0:0})",0); jdrLabel.Text = string.Format("({0:0})",0); kdrLabel.Text = string.Format("({0:0})",0);

			// Both plot boxes are redrawn now that their arrays are empty.
			pictureBox1.Refresh();
			pictureBox3.Refresh();
		
			//受信点出力の初期化
			ntCount = 0;		// 時刻波形における時刻のデータ数
			readT = new double[0];	// 時刻の時刻波形　用配列
			readTin = new double[0];	// 入力時間波形　用配列
			// 入出力波形の最大値と時刻
			tMax = 0; tMin = 0; tMaxt = 0; tMint = 0;	// 入力
				
			// These are the parameters for generating receivers in bulk, on a plane grid and on a
			// circle. All counts, starts, spacings, the centre and the radius go back to zero.
			surfMultiSInt = 0; surfMultiSurfInt = 0;
			surfMultiStartX = 0.0; surfMultiStartY = 0.0; surfMultiStartZ = 0.0;
			surfMultiIntervalX = 0.0; surfMultiIntervalY = 0.0; surfMultiIntervalZ = 0.0;
			surfMultiPointX = 0; surfMultiPointY = 0; surfMultiPointZ = 0;

			circMultiSInt = 0; circMultiSurfInt = 0;
			circMultiCenterX = 0.0; circMultiCenterY = 0.0; circMultiCenterZ = 0.0;
			circMultiRadius = 0.0; circMultiPointA = 0;

			// The receiver list and its combo box are cleared together, so the combo never names a
			// receiver that is gone.
			rptList.Clear();
			
			receiveComboBox.Items.Clear();
			receiveComboBox.Text = "";

			s0RadioButton.Checked = true;
			receiveXTextBox.Text = string.Format("{0:E}",0);
			receiveYTextBox.Text = string.Format("{0:E}",0);
			receiveZTextBox.Text = string.Format("{0:E}",0);

			//全体表示の初期化
			srfList.Clear();
			surfComboBox.Items.Clear();
			surfComboBox.Text = "";
			surfYZRadioButton.Checked = true;
		
			SurfTextBox.Text = string.Format("{0:E}",0);
			dframeTextBox.Text = string.Format("{0:0}",0);
			
			// Of the three output radios, only the matlab one is left checked.
			matlabparaviewRadioButton.Checked = false;
			matlabRadioButton.Checked = true;
			paraviewRadioButton.Checked = false;

			dpframeTextBox.Text = string.Format("{0:0}",0);
			ratioTextBox.Text = string.Format("{0:0}",1);
			matlabSurfGroupBox.Enabled = true;
			matlabPointGroupBox.Enabled = true;
			paraviewGroupBox.Enabled = true;

			//領域入力の初期化
			surfList.Clear(); matList.Clear(); matConstList.Clear(); pmlBoxList.Clear();
			// Surfaces, materials, material constants, PML boxes and msd constants are all
			// cleared. The two list boxes that show them are cleared in the next lines.
			msdConstList.Clear();
			SurfListListBox.Items.Clear();
			MatListListBox.Items.Clear();
		
			// Region bounds are shown with three decimals, starting at 0.000 until maxminUpdate
			// and pmlUpdate write real extents.
			minXLabel.Text = string.Format("{0:0.000}",0); minYLabel.Text = string.Format("{0:0.000}",0); minZLabel.Text = string.Format("{0:0.000}",0);
			maxXLabel.Text = string.Format("{0:0.000}",0); maxYLabel.Text = string.Format("{0:0.000}",0); maxZLabel.Text = string.Format("{0:0.000}",0);

			pmlMinXLabel.Text = string.Format("{0:0.000}",0); pmlMinYLabel.Text = string.Format("{0:0.000}",0); pmlMinZLabel.Text = string.Format("{0:0.000}",0);
			pmlMaxXLabel.Text = string.Format("{0:0.000}",0); pmlMaxYLabel.Text = string.Format("{0:0.000}",0); pmlMaxZLabel.Text = string.Format("{0:0.000}",0);
						
			// The sound-speed labels use the same "{0:0.00} [m/s]" layout that cpUpdate writes
			// later.
			cpxMinLabel.Text = string.Format("{0:0.00} [{1}/{2}]",0,"m","s"); cpyMinLabel.Text = string.Format("{0:0.00} [{1}/{2}]",0,"m","s"); cpzMinLabel.Text = string.Format("{0:0.00} [{1}/{2}]",0,"m","s");
			cpxMaxLabel.Text = string.Format("{0:0.00} [{1}/{2}]",0,"m","s"); cpyMaxLabel.Text = string.Format("{0:0.00} [{1}/{2}]",0,"m","s"); cpzMaxLabel.Text = string.Format("{0:0.00} [{1}/{2}]",0,"m","s");

			ixLabel.Text = string.Format("{0:0}",0); jxLabel.Text = string.Format("{0:0}",0); kxLabel.Text = string.Format("{0:0}",0);
			reqMemLabel.Text = string.Format("{0:0} [{1}]",0,"Byte");
			
			//established surface boudary cond.
			b0RadioButton.Checked = true;
			
			// The PML values and every boundary parameter box are zeroed. The boxes are then
			// disabled together with the PML config button, matching the b0 choice made above.
			pmlR = 0; pmlT = 0;
			pmlLTextBox.Text = string.Format("{0:0}",0);
			frTextBox.Text = string.Format("{0:E}",0);
			sdTextBox.Text = string.Format("{0:E}",0);
			ziTextBox.Text = string.Format("{0:E}",0);
			m1TextBox.Text = string.Format("{0:E}",0);
			m2TextBox.Text = string.Format("{0:E}",0);
			m3TextBox.Text = string.Format("{0:E}",0);
			c1TextBox.Text = string.Format("{0:E}",0);
			c2TextBox.Text = string.Format("{0:E}",0);
			k1TextBox.Text = string.Format("{0:E}",0);
			k2TextBox.Text = string.Format("{0:E}",0);
			mppDTextBox.Text = string.Format("{0:E}",0);
			mppPTextBox.Text = string.Format("{0:E}",0);
			mppTTextBox.Text = string.Format("{0:E}",0);
			mppSDTextBox.Text = string.Format("{0:E}",0);
			
			pmlLTextBox.Enabled = false;
			PMLConfigButton.Enabled = false;
			
			frTextBox.Enabled = false; sdTextBox.Enabled = false; ziTextBox.Enabled = false;
			m1TextBox.Enabled = false; m2TextBox.Enabled = false; m3TextBox.Enabled = false;
			c1TextBox.Enabled = false; c2TextBox.Enabled = false; k1TextBox.Enabled = false; k2TextBox.Enabled = false;
			mppDTextBox.Enabled = false; mppPTextBox.Enabled = false; mppTTextBox.Enabled = false; mppSDTextBox.Enabled = false;

			//matching surface boudary cond.
			wallbackedRadioButton.Checked = false;
			// The transmission choice and the linear fitting mode are the defaults for the
			// matching-surface tab.
			transmissionRadioButton.Checked = true;
			
			GALinearRadioButton.Checked = true;
			GAdBRadioButton.Checked = false;
			GACombiRadioButton.Checked = false;
			
			// The seven fitted parameter boxes and the average error label start at zero.
			m1GATextBox.Text = string.Format("{0:E}",0.0);
			m2GATextBox.Text = string.Format("{0:E}",0.0);
			m3GATextBox.Text = string.Format("{0:E}",0.0);
			c1GATextBox.Text = string.Format("{0:E}",0.0);
			c2GATextBox.Text = string.Format("{0:E}",0.0);
			k1GATextBox.Text = string.Format("{0:E}",0.0);
			k2GATextBox.Text = string.Format("{0:E}",0.0);
			
			avErrorLabel.Text = string.Format("{0:E}",0.0);

			// nfCount is set to zero together with every target and approximation array, in linear
			// and dB form, and their plot point arrays, so the fitting plots have nothing to draw.
			nfCount = 0;
			mckFreq = new double[0];
			mckTargetAbs = new double[0]; mckTargetTrn = new double[0];
			mckApproxAbs = new double[0]; mckApproxTrn = new double[0];
			mckTargetAbsdB = new double[0]; mckTargetTrndB = new double[0];
			mckApproxAbsdB = new double[0]; mckApproxTrndB = new double[0];
			
			minFreq = 0; maxFreq = 0; maxAbsdB = 0.0; maxTrndB = 0.0;
			ps_mckTargetAbs = new System.Drawing.Point[0]; ps_mckTargetTrn = new System.Drawing.Point[0];
			ps_mckApproxAbs = new System.Drawing.Point[0]; ps_mckApproxTrn = new System.Drawing.Point[0];
			ps_mckTargetAbsdB = new System.Drawing.Point[0]; ps_mckTargetTrndB = new System.Drawing.Point[0];
			ps_mckApproxAbsdB = new System.Drawing.Point[0]; ps_mckApproxTrndB = new System.Drawing.Point[0];

			// These flags start false, so no fitting data counts as read and the dB view is off.
			errmckFlag = false; GAreadFlag = false; GAdBFlag = false;

			// These are the default search settings and the allowed ranges for the mass, damping
			// and stiffness parameters used in fitting. Each run starts from them again.
			gaBitLength = 30; numberOfParents = 30; numberOfChildren = 50; mutationRatio = 0.005; generationMax = 50;
			mMin = 0.0001; mMax = 1000; cMin = 1e-6; cMax = 1e+8; kMin = 0.0001; kMax = 1e+11; combiRatio = 100;
			// The trn plot and its labels are made visible.
			pictureBox5.Visible = true;
			trnLabel1.Visible = true; targetLabel.Visible = true; approxLabel.Visible = true; trnMinLabel.Visible = true; trnMaxLabel.Visible = true;
			trnValueMinLabel.Visible = true; trnValueMaxLabel.Visible = true;
			
			// Both value axes start at a maximum of 1 and a frequency range of 0 to 0. labelUpdate
			// later rewrites the frequency ends from minFreq and maxFreq.
			absValueMaxLabel.Text = string.Format("{0:0}",1); trnValueMaxLabel.Text = string.Format("{0:0}",1);
			absMinLabel.Text = string.Format("{0:0}",0); absMaxLabel.Text = string.Format("{0:0}",0);
			trnMinLabel.Text = string.Format("{0:0}",0); trnMaxLabel.Text = string.Format("{0:0}",0);
			// m3GATextBox is enabled again.
			m3GATextBox.Enabled = true;
		
			pictureBox4.Refresh(); pictureBox8.Refresh();
			pictureBox5.Refresh();
			
			//物性入力の初期化
			matComboBox.Text = "Material Name";
			// Every material property box is set to zero in {0:E} form, along with the three
			// derived labels that follow.
			rowTextBox.Text = string.Format("{0:E}",0);
			exTextBox.Text = string.Format("{0:E}",0);
			eyTextBox.Text = string.Format("{0:E}",0);
			ezTextBox.Text = string.Format("{0:E}",0);
			gyzTextBox.Text = string.Format("{0:E}",0);
			gzxTextBox.Text = string.Format("{0:E}",0);
			gxyTextBox.Text = string.Format("{0:E}",0);
			pyzTextBox.Text = string.Format("{0:E}",0);
			pzxTextBox.Text = string.Format("{0:E}",0);
			pxyTextBox.Text = string.Format("{0:E}",0);
			c11TextBox.Text = string.Format("{0:E}",0);
			c22TextBox.Text = string.Format("{0:E}",0);
			c33TextBox.Text = string.Format("{0:E}",0);
			c12TextBox.Text = string.Format("{0:E}",0);
			c13TextBox.Text = string.Format("{0:E}",0);
			c23TextBox.Text = string.Format("{0:E}",0);
			c44TextBox.Text = string.Format("{0:E}",0);
			c55TextBox.Text = string.Format("{0:E}",0);
			c66TextBox.Text = string.Format("{0:E}",0);
			x11TextBox.Text = string.Format("{0:E}",0);
			x22TextBox.Text = string.Format("{0:E}",0);
			x33TextBox.Text = string.Format("{0:E}",0);
			x12TextBox.Text = string.Format("{0:E}",0);
			x13TextBox.Text = string.Format("{0:E}",0);
			x23TextBox.Text = string.Format("{0:E}",0);
			x44TextBox.Text = string.Format("{0:E}",0);
			x55TextBox.Text = string.Format("{0:E}",0);
			x66TextBox.Text = string.Format("{0:E}",0);

			pzyLabel.Text = string.Format("{0:E}",0);
			pxzLabel.Text = string.Format("{0:E}",0);
			pyxLabel.Text = string.Format("{0:E}",0);

			lossfactorTextBox.Text = string.Format("{0:E}",0);
			lossfactorFreqTextBox.Text = string.Format("{0:E}",0);
			etaxTextBox.Text = string.Format("{0:E}",0);
			etayTextBox.Text = string.Format("{0:E}",0);
			etazTextBox.Text = string.Format("{0:E}",0);

			dbmTextBox.Text = string.Format("{0:E}",0);
			dbmFreqTextBox.Text = string.Format("{0:E}",0);
			
			// The per-axis lf arrays and their plot points are emptied before pictureBox2 is
			// redrawn.
			lfx = new double[0]; lfy = new double[0]; lfz = new double[0];
			psx = new System.Drawing.Point[0]; psy = new System.Drawing.Point[0]; psz = new System.Drawing.Point[0];
		
			pictureBox2.Refresh();
			
			//最大最小音速の初期化
			cpxMin = 1.0e+50; cpyMin = 1.0e+50; cpzMin = 1.0e+50;
			// The minimum starts at 1e+50 and the maximum at 0. Both lie outside any real sound
			// speed. cpUpdate overwrites all six whenever some material has positive row;
			// otherwise they stay at these values.
			cpxMax = 0.0; cpyMax = 0.0; cpzMax = 0.0;
			
			// tmp through tmp11 and tmpi are shared scratch fields. spatialMaxUpdate, for one,
			// reuses tmp for each axis in turn.
			tmp = 0.0; tmp1 = 0.0; tmp2 = 0.0; tmp3 = 0.0; tmp4 = 0.0; tmp5 = 0.0;
			tmp6 = 0.0; tmp7 = 0.0; tmp8 = 0.0; tmp9 = 0.0; tmp10 = 0.0; tmp11 = 0.0;
			tmpi = 0;

			// Both file name fields are emptied.
			currentFileName = "";
			currentFileNameTrim = "";
			// With no current file there is nothing for Save Current to write to.
			saveCurrentMenu.Enabled = false;
			saveCurrentButton.Enabled = false;
			
			//各フラグ
			IsCalculating = false;
			// The calculation, abort and selection flags all return to false. freeboundflag is
			// recomputed by checkFreeBoundary on the next allUpdate.
			IsAborting = false;
			refocus = false; reselect = false;
			dxdydzreset = false; alertflag = false;
			changesurfflag = false;
			freeboundflag = false;
			// This comes last, so every field above is already reset before allUpdate is allowed
			// to run again.
			changingSelectedItems = false;
		}
		//====================カメラの視点変更関数=============================
		private void renewCameraPostition()
		{
			// Frames the camera on the PML-padded extents rather than the material extents. The
			// farthest coordinate on any axis, tripled, sets the viewing distance so the whole
			// padded box stays in view.
			double maxrange, maxdimX, maxdimY, maxdimZ;
			// Absolute values are used so that a far edge on the negative side counts as well. For
			// example, pminX -0.01 and pmaxX 0.005 give maxdimX 0.01 and, if that is the largest,
			// maxrange 0.03.
			maxdimX = Math.Max(Math.Abs(surfList.pminX), Math.Abs(surfList.pmaxX));
			maxdimY = Math.Max(Math.Abs(surfList.pminY), Math.Abs(surfList.pmaxY));
			maxdimZ = Math.Max(Math.Abs(surfList.pminZ), Math.Abs(surfList.pmaxZ));
			maxrange = 3.0 * Math.Max(Math.Max(maxdimX, maxdimY), maxdimZ);
				
			// Places the camera at a fixed oblique angle on a sphere of radius maxrange: z is half
			// the range, the horizontal offset is split with x at a quarter of it and y at three
			// quarters, pointing toward negative y. Example: maxrange 4 gives about (0.866,
			// -2.598, 2).
			cameraPosition.x = +maxrange*(1.0/2.0)*Math.Sqrt(3.0)/2.0;
			cameraPosition.y = -maxrange*Math.Sqrt(3.0)/2.0*Math.Sqrt(3.0)/2.0;
			cameraPosition.z = +maxrange*(1.0/2.0);
		}
		//======================更新関数===========================
		private void allUpdate()
		{
			// While changingSelectedItems is true, the whole update cascade is skipped.
			// statusInitialize sets it true at the start and false only on its last line, so no
			// recalculation runs on half-reset state.
			if(!changingSelectedItems)
			{	// こうしないと，srfListコピーやグローバル変数の計算などが早すぎて無意味に
				// アップデートが無駄に回ってしまう可能性がある．
				labelUpdate();
	            //領域入力タブの更新
				cpUpdate();			//最小大音速
				// cpUpdate and checkFreeBoundary run before the spatial division and
				// analysis-condition steps. So by the time those steps run, the sound-speed
				// extremes and freeboundflag already reflect the current material and surface
				// lists.
				maxminUpdate();		//番地最大値
				spatialMaxUpdate();	//空間最小刻み
				pmlUpdate();		//pml領域の座標
				checkFreeBoundary();	// 面定義に自由境界があるかどうか
				//空間分割タブの更新
				dxdydzUpdate();		// δx δy δz
				discUpdate();		// 空間分割入力のチェックリストボックスの更新
				txfsUpdate();		// ラベルや関連の更新(tx自動)
				// sourceCheck runs after the grid steps and before the analysis-condition steps.
				sourceCheck();
				//解析条件入力タブの更新
				lfUpdate();		// おもにラベルの単位． 周波数入力がわりとソースに依存する
				// dtUpdate comes after lfUpdate and before alertCheck, which runs last of all.
				dtUpdate();		// dt自動
				alertCheck();		// 色々 アラートの在処を確認
			}
		}
		
		/// <summary>
		/// Converts frequencies stored in Hz into the selected display unit, 1 Hz, 2 kHz or 3 MHz.
		/// The "{0:0}" format rounds to a whole number, so a 15.625 Hz minimum shows as 0 in kHz.
		/// </summary>
		private void labelUpdate()
		{
		    if(unitFreq == 1)  //周波数の単位[Hz]
		    {
				lfMinLabel.Text = string.Format("{0:0}",fmin);
				lfMaxLabel.Text = string.Format("{0:0}",fmax);
				fXMinLabel.Text = string.Format("{0:0}",fmin);
				fXMaxLabel.Text = string.Format("{0:0}",fmax);
				
				// The same minFreq and maxFreq bound both the abs and trn axes, so the two plots
				// always show one frequency range.
				absMinLabel.Text = string.Format("{0:0}",minFreq);
				absMaxLabel.Text = string.Format("{0:0}",maxFreq);
				trnMinLabel.Text = string.Format("{0:0}",minFreq);
				trnMaxLabel.Text = string.Format("{0:0}",maxFreq);
				
				lfUnitLabel.Text = string.Format("[{0}]","Hz");
				fxUnitLabel.Text = string.Format("[{0}]","Hz");
				mdsUnitLabel.Text = string.Format("[{0}]","Hz");
		    }
		    else if(unitFreq == 2)  //周波数の単位[kHz]
		    {
				lfMinLabel.Text = string.Format("{0:0}",fmin/1000);
				lfMaxLabel.Text = string.Format("{0:0}",fmax/1000);
				fXMinLabel.Text = string.Format("{0:0}",fmin/1000);
				fXMaxLabel.Text = string.Format("{0:0}",fmax/1000);
				
				absMinLabel.Text = string.Format("{0:0}",minFreq/1000);
				absMaxLabel.Text = string.Format("{0:0}",maxFreq/1000);
				trnMinLabel.Text = string.Format("{0:0}",minFreq/1000);
				trnMaxLabel.Text = string.Format("{0:0}",maxFreq/1000);
				
				lfUnitLabel.Text = string.Format("[{0}]","kHz");
				fxUnitLabel.Text = string.Format("[{0}]","kHz");
				mdsUnitLabel.Text = string.Format("[{0}]","kHz");
		    }
		    else if(unitFreq == 3)  //周波数の単位[MHz]
		    {
				lfMinLabel.Text = string.Format("{0:0}",fmin/1000000);
				lfMaxLabel.Text = string.Format("{0:0}",fmax/1000000);
				fXMinLabel.Text = string.Format("{0:0}",fmin/1000000);
				fXMaxLabel.Text = string.Format("{0:0}",fmax/1000000);
				
				absMinLabel.Text = string.Format("{0:0}",minFreq/1000000);
				absMaxLabel.Text = string.Format("{0:0}",maxFreq/1000000);
				trnMinLabel.Text = string.Format("{0:0}",minFreq/1000000);
				trnMaxLabel.Text = string.Format("{0:0}",maxFreq/1000000);

				lfUnitLabel.Text = string.Format("[{0}]","MHz");
				fxUnitLabel.Text = string.Format("[{0}]","MHz");
				mdsUnitLabel.Text = string.Format("[{0}]","MHz");
		  }
	    }
	    //======================・cp(音速)の最大値[max]の更新[fdtd.(境界条件)]=================
	    private void cpUpdate()
	    {
	   	// These hold the speeds of the material being examined. flag records whether any material
	   	// with positive row was found.
	   	double tmpcp1=0,tmpcp2=0,tmpcp3=0;
	    bool flag=false;
	    
	    //最初に密度が正の物性の音速で初期化
	    for(int i=0; i<matConstList.Count; i++)
	    {
		    MatConst m = matConstList.SelectMatConst(i);
			// Materials whose row is zero or negative are skipped, because the square root below
			// divides by row. The first material with positive row seeds the extremes.
			if(m.row > 0)
			{
				// Each axis speed is the square root of the matching diagonal constant over row.
				// For example, c11 2.0e11 and row 8000 give sqrt(2.5e7) = 5000 m/s along x.
				tmpcp1= Math.Sqrt(m.c11/ m.row);	//x方向音速
				tmpcp2= Math.Sqrt(m.c22/ m.row); 	//y方向音速
				tmpcp3= Math.Sqrt(m.c33/ m.row); 	//z方向音速
                flag=true;
				break;
			}
	    }
	    
	    // When no material has positive row, nothing below runs. The six fields and their labels
	    // keep whatever they held before.
	    if(flag==true)
	    {
			cpxMax = tmpcp1;cpyMax = tmpcp2;cpzMax = tmpcp3;
			cpxMin = tmpcp1;cpyMin = tmpcp2;cpzMin = tmpcp3;
			
			// The scan restarts at index 0 and so revisits the seed material. That is harmless,
			// because its speeds equal the seed values.
			for(int i=0; i<matConstList.Count; i++)
			{
				MatConst m = matConstList.SelectMatConst(i);
				if(m.row > 0.0)
				{
					tmpcp1= Math.Sqrt(m.c11/ m.row);
					tmpcp2= Math.Sqrt(m.c22/ m.row); 
					tmpcp3= Math.Sqrt(m.c33/ m.row); 
					// Each axis is compared on its own, so the x, y and z extremes can come from
					// different materials.
					if(tmpcp1>cpxMax){cpxMax=tmpcp1;}if(tmpcp2>cpyMax){cpyMax=tmpcp2;}if(tmpcp3>cpzMax){cpzMax=tmpcp3;}
					if(tmpcp1<cpxMin){cpxMin=tmpcp1;}if(tmpcp2<cpyMin){cpyMin=tmpcp2;}if(tmpcp3<cpzMin){cpzMin=tmpcp3;}
				}
			}
			// The speeds are written in m/s with two decimals, for example 5000 as "5000.00
			// [m/s]".
			cpxMinLabel.Text = string.Format("{0:0.00} [{1}/{2}]",cpxMin,"m","s");
			cpyMinLabel.Text = string.Format("{0:0.00} [{1}/{2}]",cpyMin,"m","s");
			cpzMinLabel.Text = string.Format("{0:0.00} [{1}/{2}]",cpzMin,"m","s");
			cpxMaxLabel.Text = string.Format("{0:0.00} [{1}/{2}]",cpxMax,"m","s");
			cpyMaxLabel.Text = string.Format("{0:0.00} [{1}/{2}]",cpyMax,"m","s");
			cpzMaxLabel.Text = string.Format("{0:0.00} [{1}/{2}]",cpzMax,"m","s");
		}
	}
	    //==========================領域の最小最大座標の更新==================
	private void maxminUpdate()
	{
		// With no surfaces the bound labels keep their previous text, which statusInitialize sets
		// to 0.000.
		if(surfList.Count >= 1)
		{
		if(unitLength == 0)  //長さの単位[um]
		{
			// surfList bounds are in metres and are scaled by 1e6 for um, 1000 for mm or 1 for m.
			// For example, maxX 0.00204 with unitLength 1 shows 2.040. A unitLength outside 0 to 2
			// changes nothing.
			minXLabel.Text = string.Format("{0:0.000}",surfList.minX*1000000);
			minYLabel.Text = string.Format("{0:0.000}",surfList.minY*1000000);
			minZLabel.Text = string.Format("{0:0.000}",surfList.minZ*1000000);
			maxXLabel.Text = string.Format("{0:0.000}",surfList.maxX*1000000);
			maxYLabel.Text = string.Format("{0:0.000}",surfList.maxY*1000000);
			maxZLabel.Text = string.Format("{0:0.000}",surfList.maxZ*1000000);
			minXUnitLabel.Text = string.Format(") [{0}]","um");
			minYUnitLabel.Text = string.Format(") [{0}]","um");
			minZUnitLabel.Text = string.Format(") [{0}]","um");
			maxXUnitLabel.Text = string.Format(") [{0}]","um");
			maxYUnitLabel.Text = string.Format(") [{0}]","um");
			maxZUnitLabel.Text = string.Format(") [{0}]","um");
		}
		else if(unitLength == 1)  //長さの単位[mm]
		{
			minXLabel.Text = string.Format("{0:0.000}",surfList.minX*1000);
			minYLabel.Text = string.Format("{0:0.000}",surfList.minY*1000);
			minZLabel.Text = string.Format("{0:0.000}",surfList.minZ*1000);
			maxXLabel.Text = string.Format("{0:0.000}",surfList.maxX*1000);
			maxYLabel.Text = string.Format("{0:0.000}",surfList.maxY*1000);
			maxZLabel.Text = string.Format("{0:0.000}",surfList.maxZ*1000);
			minXUnitLabel.Text = string.Format(") [{0}]","mm");
			minYUnitLabel.Text = string.Format(") [{0}]","mm");
			minZUnitLabel.Text = string.Format(") [{0}]","mm");
			maxXUnitLabel.Text = string.Format(") [{0}]","mm");
			maxYUnitLabel.Text = string.Format(") [{0}]","mm");
			maxZUnitLabel.Text = string.Format(") [{0}]","mm");
		}
		else if(unitLength == 2)  //長さの単位[m]
		{
			minXLabel.Text = string.Format("{0:0.000}",surfList.minX);
			minYLabel.Text = string.Format("{0:0.000}",surfList.minY);
			minZLabel.Text = string.Format("{0:0.000}",surfList.minZ);
			maxXLabel.Text = string.Format("{0:0.000}",surfList.maxX);
			maxYLabel.Text = string.Format("{0:0.000}",surfList.maxY);
			maxZLabel.Text = string.Format("{0:0.000}",surfList.maxZ);
			minXUnitLabel.Text = string.Format(") [{0}]","m");
			minYUnitLabel.Text = string.Format(") [{0}]","m");
			minZUnitLabel.Text = string.Format(") [{0}]","m");
			maxXUnitLabel.Text = string.Format(") [{0}]","m");
			maxYUnitLabel.Text = string.Format(") [{0}]","m");
			maxZUnitLabel.Text = string.Format(") [{0}]","m");
		}
		}
	}
	//============================空間刻みの最大値の更新================
	private void spatialMaxUpdate()
	{
		 // xGridList.deltaMax is taken through the shared tmp field. Only a positive step updates
		 // the label, so an empty grid leaves the previous text in place.
		 tmp = xGridList.deltaMax;//x方向
	    if(tmp > 0)
	    {
	    	if(unitLength == 0)  //長さの単位[um]
		    {dxMaxLabel.Text = string.Format("{0:E}",tmp*1000000);}
		    else if(unitLength == 1)  //長さの単位[mm]
		    {
		    	 // For mm the metre step is multiplied by 1000. For example, 5e-4 m shows as
		    	 // 5.000000E-001 in the {0:E} form.
		    	 dxMaxLabel.Text = string.Format("{0:E}",tmp*1000);
		    }
		    else if(unitLength == 2)  //長さの単位[m]
		    {
		    	 dxMaxLabel.Text = string.Format("{0:E}",tmp);
		    }
	    }

	    
	     // The y and z blocks below repeat the x logic with their own grid lists and labels.
	     tmp = yGridList.deltaMax;//y方向
	    if(tmp > 0)
	    {
	    	if(unitLength == 0)  //長さの単位[um]
		    {dyMaxLabel.Text = string.Format("{0:E}",tmp*1000000);}
		    else if(unitLength == 1)  //長さの単位[mm]
		    {
		    	 dyMaxLabel.Text = string.Format("{0:E}",tmp*1000);
		    }
		    else if(unitLength == 2)  //長さの単位[m]
		    {
		    	 dyMaxLabel.Text = string.Format("{0:E}",tmp);
		    }

	    }

		 tmp = zGridList.deltaMax;//z方向
	    if(tmp>0)
	    {
	    	if(unitLength == 0)  //長さの単位[um]
		    {dzMaxLabel.Text = string.Format("{0:E}",tmp*1000000);}
		    else if(unitLength == 1)  //長さの単位[mm]
		    {
		    	 dzMaxLabel.Text = string.Format("{0:E}",tmp*1000);
		    }
		    else if(unitLength == 2)  //長さの単位[m]
		    {
		    	 dzMaxLabel.Text = string.Format("{0:E}",tmp);
		    }
	    }
	}
	    //===================PML領域の座標の更新===============
	    private void pmlUpdate()
	    {
	    	// Same unit scaling as maxminUpdate, applied to the PML-padded bounds pminX through
	    	// pmaxZ.
	    	if(surfList.Count >= 1)
	    	{
	    	if(unitLength == 0)  //長さの単位[um]
		    {
				pmlMinXLabel.Text = string.Format("{0:0.000}",surfList.pminX*1000000);
				pmlMinYLabel.Text = string.Format("{0:0.000}",surfList.pminY*1000000);
				pmlMinZLabel.Text = string.Format("{0:0.000}",surfList.pminZ*1000000);
				pmlMaxXLabel.Text = string.Format("{0:0.000}",surfList.pmaxX*1000000);
				pmlMaxYLabel.Text = string.Format("{0:0.000}",surfList.pmaxY*1000000);
				pmlMaxZLabel.Text = string.Format("{0:0.000}",surfList.pmaxZ*1000000);
				// These unit labels are the same controls that maxminUpdate sets. Since both read
				// unitLength, they end up with the same unit text.
				minXUnitLabel.Text = string.Format(") [{0}]","um");
				minYUnitLabel.Text = string.Format(") [{0}]","um");
				minZUnitLabel.Text = string.Format(") [{0}]","um");
				maxXUnitLabel.Text = string.Format(") [{0}]","um");
				maxYUnitLabel.Text = string.Format(") [{0}]","um");
				maxZUnitLabel.Text = string.Format(") [{0}]","um");
	    	}
		    else if(unitLength == 1)  //長さの単位[mm]
		    {
				pmlMinXLabel.Text = string.Format("{0:0.000}",surfList.pminX*1000);
				pmlMinYLabel.Text = string.Format("{0:0.000}",surfList.pminY*1000);
				pmlMinZLabel.Text = string.Format("{0:0.000}",surfList.pminZ*1000);
				pmlMaxXLabel.Text = string.Format("{0:0.000}",surfList.pmaxX*1000);
				pmlMaxYLabel.Text = string.Format("{0:0.000}",surfList.pmaxY*1000);
				pmlMaxZLabel.Text = string.Format("{0:0.000}",surfList.pmaxZ*1000);
				minXUnitLabel.Text = string.Format(") [{0}]","mm");
				minYUnitLabel.Text = string.Format(") [{0}]","mm");
				minZUnitLabel.Text = string.Format(") [{0}]","mm");
				maxXUnitLabel.Text = string.Format(") [{0}]","mm");
				maxYUnitLabel.Text = string.Format(") [{0}]","mm");
				maxZUnitLabel.Text = string.Format(") [{0}]","mm");
		    }
			else if(unitLength == 2)  //長さの単位[m]
		    {
				pmlMinXLabel.Text = string.Format("{0:0.000}",surfList.pminX);
				pmlMinYLabel.Text = string.Format("{0:0.000}",surfList.pminY);
				pmlMinZLabel.Text = string.Format("{0:0.000}",surfList.pminZ);
				pmlMaxXLabel.Text = string.Format("{0:0.000}",surfList.pmaxX);
				pmlMaxYLabel.Text = string.Format("{0:0.000}",surfList.pmaxY);
				pmlMaxZLabel.Text = string.Format("{0:0.000}",surfList.pmaxZ);
				minXUnitLabel.Text = string.Format(") [{0}]","m");
				minYUnitLabel.Text = string.Format(") [{0}]","m");
				minZUnitLabel.Text = string.Format(") [{0}]","m");
				maxXUnitLabel.Text = string.Format(") [{0}]","m");
				maxYUnitLabel.Text = string.Format(") [{0}]","m");
				maxZUnitLabel.Text = string.Format(") [{0}]","m");
			}
	    	}
	    }
	    //===================自由境界の確認==============

	    private void checkFreeBoundary()
	    {
	    	// 自由境界に関するフラグ 自由境界1つでも存在すればフラグは立つ
	    	bool freeflag = false;
	    	// A surface with boundCon 3 sets the flag. The loop does not stop early and the flag
	    	// is rebuilt from false on every call, so removing the last such surface clears
	    	// freeboundflag.
	    	for(int i=0;i<surfList.Count; i++)
			{
	    		RecSurf f=surfList.SelectRecSurf(i);
				if(f.boundCon == 3)
				{
					freeflag = true;
				}
			}
	    	if(freeflag)
	    	{
	    		freeboundflag = true;
	    	}
	    	else
	    	{
	    		freeboundflag = false;
	    	}
	    }
	}
}
