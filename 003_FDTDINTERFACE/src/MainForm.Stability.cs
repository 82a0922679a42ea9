/*
 * Estimates the largest stable time step for the current model and shows it in dtRefLabel.
 * dtUpdate takes the smallest grid spacing on each axis. For every material with positive row, and
 * for every surface whose boundCon is 6 to 10, it finds the biggest step a checker function still
 * accepts, and keeps the minimum of these in ref_min. calc2dCheckBox chooses between the 3D and 2D
 * checkers, and in 2D the plane radio button picks the constants. stabilityCheck2d builds a 5×5
 * complex matrix for a trial step and returns its largest eigenvalue modulus, which dtUpdate
 * compares with 1+everr. Surface parameters pass through the shared fields tmp4 to tmp8, and each
 * branch reloads them from its surface first.
 */
namespace FDTD_INTERFACE
{
	using System;
	using System.Windows.Forms;
	using Microsoft.DirectX;
	using Microsoft.DirectX.Direct3D;


	public partial class MainForm : System.Windows.Forms.Form
	{

		//--------------------------------------------------------

		private void dtUpdate()
		{
			// tmp1, tmp2 and tmp3 are form fields; every branch below reads them as the x, y and z
			// spacings.
			tmp1 = xGridList.deltaMin;
			tmp2 = yGridList.deltaMin;
			tmp3 = zGridList.deltaMin;

			// Every later formula divides by these spacings, so a zero or negative spacing skips
			// the whole estimate and the label shows zero.
			if(tmp1>0 && tmp2>0 && tmp3>0){

				// The boundary branches divide by cp_max, the largest of these three, so all three
				// must be positive.
				if(cpxMax>0 && cpyMax>0 && cpzMax>0){
        
					// With no materials there is nothing to search, so the label is set to zero.
					if(matConstList.Count>0){
      
						double ref_min;
           
						// ref_min starts at 1e30 and only decreases. If no material has positive
						// row and no surface branch applies, it stays 1e30 and that value, scaled,
						// is what the label shows.
						ref_min=1e30;
          
						for(int i=0; i<matConstList.Count; i++){

							// n is the number of decimal digit positions refined after the decade
							// search, so each candidate has up to eight significant digits.
							int n=8;
      
							double mat_row=matConstList.SelectMatConst(i).row;

							// When freeboundflag is set, row is halved for this bulk check only;
							// the boundary branches below re-read row from the list without
							// halving.
							if(freeboundflag) mat_row=mat_row/2;

							double mat_c11=matConstList.SelectMatConst(i).c11;
							double mat_c22=matConstList.SelectMatConst(i).c22;
							double mat_c33=matConstList.SelectMatConst(i).c33;
							double mat_c12=matConstList.SelectMatConst(i).c12;
							double mat_c13=matConstList.SelectMatConst(i).c13;
							double mat_c23=matConstList.SelectMatConst(i).c23;
							double mat_c44=matConstList.SelectMatConst(i).c44;
							double mat_c55=matConstList.SelectMatConst(i).c55;
							double mat_c66=matConstList.SelectMatConst(i).c66;

							double mat_x11=matConstList.SelectMatConst(i).x11;
							double mat_x22=matConstList.SelectMatConst(i).x22;
							double mat_x33=matConstList.SelectMatConst(i).x33;
							double mat_x12=matConstList.SelectMatConst(i).x12;
							double mat_x13=matConstList.SelectMatConst(i).x13;
							double mat_x23=matConstList.SelectMatConst(i).x23;
							double mat_x44=matConstList.SelectMatConst(i).x44;
							double mat_x55=matConstList.SelectMatConst(i).x55;
							double mat_x66=matConstList.SelectMatConst(i).x66;

							double mat_eta1=matConstList.SelectMatConst(i).etax;
							double mat_eta2=matConstList.SelectMatConst(i).etay;
							double mat_eta3=matConstList.SelectMatConst(i).etaz;

							// Materials with non-positive row are skipped; row is a divisor inside
							// the checkers.
							if(mat_row>0){

								double chk=0, val=0;
								int val_idx=0;

								// Coarse search: val runs 1e20, 1e19, …, 1e-20 and stops at the
								// first power of ten the checker accepts, storing its exponent.
								// For a limit near 3.7e-7, 1e-6 is rejected and 1e-7 accepted,
								// giving val_idx=7. If no power is accepted, val_idx stays 0 and
								// refinement starts at the units digit.
								for(int k=-20; k<21; k++){

									val=Math.Pow(10, -k);

									// In 2D only the constants of the chosen plane are passed; XZ
									// uses c11, c33, c13, c55, the matching x terms, etax, etaz
									// and the x and z spacings.
									if(calc2dCheckBox.Checked){
										if(surfXZ2dRadioButton.Checked) chk=stabilityCheck2d(mat_row, mat_c11, mat_c33, mat_c13, mat_c55, mat_x11, mat_x33, mat_x13, mat_x55, mat_eta1, mat_eta3, tmp1, tmp3, val);
										if(surfYZ2dRadioButton.Checked) chk=stabilityCheck2d(mat_row, mat_c22, mat_c33, mat_c23, mat_c44, mat_x22, mat_x33, mat_x23, mat_x44, mat_eta2, mat_eta3, tmp2, tmp3, val);
										if(surfXY2dRadioButton.Checked) chk=stabilityCheck2d(mat_row, mat_c11, mat_c22, mat_c12, mat_c66, mat_x11, mat_x22, mat_x12, mat_x66, mat_eta1, mat_eta2, tmp1, tmp2, val);
									}else{
										chk=stabilityCheck(mat_row, mat_c11, mat_c22, mat_c33, mat_c12, mat_c13, mat_c23, mat_c44, mat_c55, mat_c66, mat_x11, mat_x22, mat_x33, mat_x12, mat_x13, mat_x23, mat_x44, mat_x55, mat_x66, mat_eta1, mat_eta2, mat_eta3, tmp1, tmp2, tmp3, val);
									}

									// A step is accepted when the checker value, the largest
									// eigenvalue modulus for stabilityCheck2d, exceeds 1 by less
									// than the tolerance everr.
									if(chk<1+everr){
										val_idx=k;
										break;
									}
								}
		         
								// Fine search: for each digit position from 10^-val_idx down n
								// places, the digits 9, 8, …, 0 are tried and the first accepted
								// one is kept. In the example, 9e-7 to 4e-7 fail and 3e-7 passes,
								// then 3.9e-7 downwards is tried, and so on. This relies on
								// acceptance being lost only as the step grows.
								double tempf=0;

								for(int j=0; j<n; j++){

									for(int k=1; k<11; k++){

										// At k=10 the added digit is 0, so val falls back to tempf
										// even if that trial was rejected; a position where no
										// digit passes contributes 0.
										val=tempf+(10-k)*Math.Pow(10, (-val_idx -j));

										if(calc2dCheckBox.Checked){
											if(surfXZ2dRadioButton.Checked) chk=stabilityCheck2d(mat_row, mat_c11, mat_c33, mat_c13, mat_c55, mat_x11, mat_x33, mat_x13, mat_x55, mat_eta1, mat_eta3, tmp1, tmp3, val);
											if(surfYZ2dRadioButton.Checked) chk=stabilityCheck2d(mat_row, mat_c22, mat_c33, mat_c23, mat_c44, mat_x22, mat_x33, mat_x23, mat_x44, mat_eta2, mat_eta3, tmp2, tmp3, val);
											if(surfXY2dRadioButton.Checked) chk=stabilityCheck2d(mat_row, mat_c11, mat_c22, mat_c12, mat_c66, mat_x11, mat_x22, mat_x12, mat_x66, mat_eta1, mat_eta2, tmp1, tmp2, val);
										}else{
											chk=stabilityCheck(mat_row, mat_c11, mat_c22, mat_c33, mat_c12, mat_c13, mat_c23, mat_c44, mat_c55, mat_c66, mat_x11, mat_x22, mat_x33, mat_x12, mat_x13, mat_x23, mat_x44, mat_x55, mat_x66, mat_eta1, mat_eta2, mat_eta3, tmp1, tmp2, tmp3, val);
										}

										if(chk<1+everr) break;
									}
		            
									// tempf carries the accepted prefix into the next, ten times
									// smaller, digit position.
									tempf=val;
								}

								if(tempf<ref_min) ref_min=tempf;
							}
						}

						// Each surface can add further candidates; boundCon codes other than 6 to
						// 10 add none.
						for(int jj=0; jj<surfList.Count; jj++){

							if(surfList.SelectRecSurf(jj).boundCon==6){// Free (3D or 2D)

								// tmp4 and tmp5 are shared fields overwritten for each surface, so
								// the checks below see this surface's values.
								tmp4=surfList.SelectRecSurf(jj).mck1;
								tmp5=surfList.SelectRecSurf(jj).mck2;

								if(tmp4>0 && tmp5>0){

									double cp_max;

									// The one largest axis maximum is used for every orientation
									// of the surface.
									cp_max=Math.Max(cpxMax, Math.Max(cpyMax, cpzMax));

									if(calc2dCheckBox.Checked){
										// In 2D the surface is checked twice, with the two
										// in-plane spacings swapped between dr and dz, so each
										// spacing takes each role once.
										for(int j=0; j<2; j++){
		        
											double dr=0, dz=0;
              
											if(surfXZ2dRadioButton.Checked){
												if(j==0){
													dr=tmp1;
													dz=tmp3;
												}else{
													dr=tmp3;
													dz=tmp1;
												}
											}
											if(surfYZ2dRadioButton.Checked){
												if(j==0){
													dr=tmp2;
													dz=tmp3;
												}else{
													dr=tmp3;
													dz=tmp2;
												}
											}
											if(surfXY2dRadioButton.Checked){
  											if(j==0){
  												dr=tmp1;
  												dz=tmp2;
  											}else{
  												dr=tmp2;
  												dz=tmp1;
  											}
  										}
      
											int n=8;
      
											// This is the same decade and digit search as for bulk
											// materials, but the checker takes only row from the
											// material, and dr is passed twice.
											for(int i=0; i<matConstList.Count; i++){
												double mat_row=matConstList.SelectMatConst(i).row;

												if(mat_row>0){

													double chk=0, val=0;
													int val_idx=0;

													for(int k=-20; k<21; k++){
														val=Math.Pow(10, -k);
														chk=stabilityCheckMembrane2d(mat_row, cp_max, tmp4, tmp5, dr, dr, dz, val);
														if(chk<1+everr){
															val_idx=k;
															break;
														}
													}

													double tempf=0;

													for(int l=0; l<n; l++){

														for(int k=1; k<11; k++){

															val=tempf+(10-k)*Math.Pow(10, (-val_idx-l));

															chk=stabilityCheckMembrane2d(mat_row, cp_max, tmp4, tmp5, dr, dr, dz, val);
															if(chk<1+everr) break;
														}

														tempf=val;
													}

													if(tempf<ref_min) ref_min=tempf;
												}
											}
										}
									}else{
										// In 3D the spacings rotate cyclically, so (dr,dz,dchi)
										// takes (x,y,z), (y,z,x) and (z,x,y), and each spacing
										// plays dr once.
										for(int j=0; j<3; j++){
		        
											double dr=0, dz=0, dchi=0;
              
											if(j==0){
												dr=tmp1;
												dz=tmp2;
												dchi=tmp3;
											}else if(j==1){
												dr=tmp2;
												dz=tmp3;
												dchi=tmp1;
											}else if(j==2){
												dr=tmp3;
												dz=tmp1;
												dchi=tmp2;
											}
      
											int n=8;
      
											for(int i=0; i<matConstList.Count; i++){
												double mat_row=matConstList.SelectMatConst(i).row;

												if(mat_row>0){

													double chk=0, val=0;
													int val_idx=0;

													for(int k=-20; k<21; k++){
														val=Math.Pow(10, -k);
														chk=stabilityCheckMembrane(mat_row, cp_max, tmp4, tmp5, dr, dr, dz, dchi, val);
														if(chk<1+everr){
															val_idx=k;
															break;
														}
													}

													double tempf=0;

													for(int l=0; l<n; l++){

														for(int k=1; k<11; k++){

															val=tempf+(10-k)*Math.Pow(10, (-val_idx-l));

															chk=stabilityCheckMembrane(mat_row, cp_max, tmp4, tmp5, dr, dr, dz, dchi, val);
															if(chk<1+everr) break;
														}

														tempf=val;
													}

													if(tempf<ref_min) ref_min=tempf;
												}
											}
										}
									}
								}
							}

							if(surfList.SelectRecSurf(jj).boundCon==7){// Rigid (3D or 2D)

								tmp4=surfList.SelectRecSurf(jj).mck1;

								if(tmp4>0){

									double cp_max;

									cp_max=Math.Max(cpxMax, Math.Max(cpyMax, cpzMax));

									double min=0;

									if(calc2dCheckBox.Checked){
										for(int j=0; j<2; j++){
		        
											double dr=0, dz=0;
              
											if(surfXZ2dRadioButton.Checked){
												if(j==0){
													dr=tmp1;
													dz=tmp3;
												}else{
													dr=tmp3;
													dz=tmp1;
												}
											}
											if(surfYZ2dRadioButton.Checked){
												if(j==0){
													dr=tmp2;
													dz=tmp3;
												}else{
													dr=tmp3;
													dz=tmp2;
												}
											}
											if(surfXY2dRadioButton.Checked){
  											if(j==0){
  												dr=tmp1;
  												dz=tmp2;
  											}else{
  												dr=tmp2;
  												dz=tmp1;
  											}
  										}
   										// Rigid surfaces use a closed form instead of a search,
   										// and coef grows as tmp4 shrinks. For tmp4=0.75,
   										// sqrt(0.25)=0.5, so coef=1.5/0.5=3. With dr=dz=1e-3 and
   										// cp_max=1000 the denominator is
   										// 500/3+sqrt(500²+1000²)≈166.7+1118.0=1284.7, so
   										// min≈7.78e-7. If tmp4 is above 1, the square root gives
   										// NaN, and a NaN min never passes the comparison below.
   										double coef=(1+Math.Sqrt(1-tmp4))/(1-Math.Sqrt(1-tmp4));
											min=1/cp_max/(0.5/dr/coef+Math.Sqrt(Math.Pow(0.5/dr,2)+Math.Pow(1/dz,2)));

											if(min<ref_min)	ref_min=min;
										}
									}else{
										for(int j=0; j<3; j++){
		        
											double dr=0, dz=0, dchi=0;
              
											if(j==0){
												dr=tmp1;
												dz=tmp2;
												dchi=tmp3;
											}else if(j==1){
												dr=tmp2;
												dz=tmp3;
												dchi=tmp1;
											}else if(j==2){
												dr=tmp3;
												dz=tmp1;
												dchi=tmp2;
											}
   										double coef=(1+Math.Sqrt(1-tmp4))/(1-Math.Sqrt(1-tmp4));
											// The 3D form adds the third spacing under the root.
											// If dchi is also 1e-3, the root becomes
											// sqrt(0.25e6+1e6+1e6)=1500, and the example gives
											// 1/1000/(166.7+1500)≈6.0e-7.
											min=1/cp_max/(0.5/dr/coef+Math.Sqrt(Math.Pow(0.5/dr,2)+Math.Pow(1/dz,2)+Math.Pow(1/dchi,2)));

											if(min<ref_min)	ref_min=min;
										}
									}
								}
							}

							if(surfList.SelectRecSurf(jj).boundCon==8){// Free+Rigid (3D or 2D)

								// tmp6 and tmp7 come from mck6 and mck7 and go to the checker
								// without a sign test; only tmp4 and tmp5 must be positive.
								tmp4=surfList.SelectRecSurf(jj).mck1;
								tmp5=surfList.SelectRecSurf(jj).mck2;
								tmp6=surfList.SelectRecSurf(jj).mck6;
								tmp7=surfList.SelectRecSurf(jj).mck7;

								if(tmp4>0 && tmp5>0){

									double cp_max;

									cp_max=Math.Max(cpxMax, Math.Max(cpyMax, cpzMax));

									if(calc2dCheckBox.Checked){
										for(int j=0; j<2; j++){
		        
											double dr=0, dz=0;
              
											if(surfXZ2dRadioButton.Checked){
												if(j==0){
													dr=tmp1;
													dz=tmp3;
												}else{
													dr=tmp3;
													dz=tmp1;
												}
											}
											if(surfYZ2dRadioButton.Checked){
												if(j==0){
													dr=tmp2;
													dz=tmp3;
												}else{
													dr=tmp3;
													dz=tmp2;
												}
											}
											if(surfXY2dRadioButton.Checked){
  											if(j==0){
  												dr=tmp1;
  												dz=tmp2;
  											}else{
  												dr=tmp2;
  												dz=tmp1;
  											}
  										}
      
											int n=8;
      
											for(int i=0; i<matConstList.Count; i++){
												double mat_row=matConstList.SelectMatConst(i).row;

												if(mat_row>0){

													double chk=0, val=0;
													int val_idx=0;

													for(int k=-20; k<21; k++){
														val=Math.Pow(10, -k);
														chk=stabilityCheckSakamoto2d(mat_row, cp_max, tmp4, tmp5, tmp6, tmp7, dr, dz, val);
														if(chk<1+everr){
															val_idx=k;
															break;
														}
													}

													double tempf=0;

													for(int l=0; l<n; l++){

														for(int k=1; k<11; k++){

															val=tempf+(10-k)*Math.Pow(10, (-val_idx-l));

															chk=stabilityCheckSakamoto2d(mat_row, cp_max, tmp4, tmp5, tmp6, tmp7, dr, dz, val);
															if(chk<1+everr) break;
														}

														tempf=val;
													}

													if(tempf<ref_min) ref_min=tempf;
												}
											}
										}
									}else{
										// In 3D, (dr,ds,dz) rotates over (x,y,z), (y,z,x) and
										// (z,x,y).
										for(int j=0; j<3; j++){
		        
											double dr=0, ds=0, dz=0;
              
											if(j==0){
												dr=tmp1;
												ds=tmp2;
												dz=tmp3;
											}else if(j==1){
												dr=tmp2;
												ds=tmp3;
												dz=tmp1;
											}else if(j==2){
												dr=tmp3;
												ds=tmp1;
												dz=tmp2;
											}
      
											int n=8;
      
											for(int i=0; i<matConstList.Count; i++){
												double mat_row=matConstList.SelectMatConst(i).row;

												if(mat_row>0){

													double chk=0, val=0;
													int val_idx=0;

													for(int k=-20; k<21; k++){
														val=Math.Pow(10, -k);
														chk=stabilityCheckSakamoto(mat_row, cp_max, tmp4, tmp5, tmp6, tmp7, dr, ds, dz, val);
														if(chk<1+everr){
															val_idx=k;
															break;
														}
													}

													double tempf=0;

													for(int l=0; l<n; l++){

														for(int k=1; k<11; k++){

															val=tempf+(10-k)*Math.Pow(10, (-val_idx-l));

															chk=stabilityCheckSakamoto(mat_row, cp_max, tmp4, tmp5, tmp6, tmp7, dr, ds, dz, val);
															if(chk<1+everr) break;
														}

														tempf=val;
													}

													if(tempf<ref_min) ref_min=tempf;
												}
											}
										}
									}
								}
							}

							if(surfList.SelectRecSurf(jj).boundCon==9){// Free+Rigid+Convection (3D or 2D)

								// mck1, mck2 and mck3 must be positive; mck6 and mck7 are passed
								// unchecked as tmp7 and tmp8.
								tmp4=surfList.SelectRecSurf(jj).mck1;
								tmp5=surfList.SelectRecSurf(jj).mck2;
								tmp6=surfList.SelectRecSurf(jj).mck3;
								tmp7=surfList.SelectRecSurf(jj).mck6;
								tmp8=surfList.SelectRecSurf(jj).mck7;

								if(tmp4>0 && tmp5>0 && tmp6>0){

									double cp_max;

									cp_max=Math.Max(cpxMax, Math.Max(cpyMax, cpzMax));

									if(calc2dCheckBox.Checked){
										// Here k indexes the orientation and j drives the
										// searches, the reverse of the earlier branches.
										for(int k=0; k<2; k++){
		        
											double dr=0, dz=0;
              
											if(surfXZ2dRadioButton.Checked){
												if(k==0){
													dr=tmp1;
													dz=tmp3;
												}else{
													dr=tmp3;
													dz=tmp1;
												}
											}
											if(surfYZ2dRadioButton.Checked){
												if(k==0){
													dr=tmp2;
													dz=tmp3;
												}else{
													dr=tmp3;
													dz=tmp2;
												}
											}
											if(surfXY2dRadioButton.Checked){
  											if(k==0){
  												dr=tmp1;
  												dz=tmp2;
  											}else{
  												dr=tmp2;
  												dz=tmp1;
  											}
  										}

											int n=8;
      
											for(int i=0; i<matConstList.Count; i++){
												double mat_row=matConstList.SelectMatConst(i).row;

												if(mat_row>0){

													double chk=0, val=0;
													int val_idx=0;

													for(int j=-20; j<21; j++){
														val=Math.Pow(10, -j);
														chk=stabilityCheckToyoda2d(mat_row, cp_max, tmp4, tmp5, tmp6, tmp7, tmp8, dr, dr, dz, val);
														if(chk<1+everr){
															val_idx=j;
															break;
														}
													}

													double tempf=0;

													for(int l=0; l<n; l++){

														for(int j=1; j<11; j++){

															val=tempf+(10-j)*Math.Pow(10, (-val_idx-l));

															chk=stabilityCheckToyoda2d(mat_row, cp_max, tmp4, tmp5, tmp6, tmp7, tmp8, dr, dr, dz, val);
															if(chk<1+everr) break;
														}

														tempf=val;
													}

													if(tempf<ref_min) ref_min=tempf;
												}
											}
										}
									}else{
										for(int k=0; k<3; k++){
		        
											double dr=0, ds=0, dz=0;
              
											if(k==0){
												dr=tmp1;
												ds=tmp2;
												dz=tmp3;
											}else if(k==1){
												dr=tmp2;
												ds=tmp3;
												dz=tmp1;
											}else if(k==2){
												dr=tmp3;
												ds=tmp1;
												dz=tmp2;
											}

											int n=8;
      
											for(int i=0; i<matConstList.Count; i++){
												double mat_row=matConstList.SelectMatConst(i).row;

												if(mat_row>0){

													double chk=0, val=0;
													int val_idx=0;

													for(int j=-20; j<21; j++){
														val=Math.Pow(10, -j);
														// In 3D this checker takes dr twice, followed by ds
														// and dz.
														chk=stabilityCheckToyoda(mat_row, cp_max, tmp4, tmp5, tmp6, tmp7, tmp8, dr, dr, ds, dz, val);
														if(chk<1+everr){
															val_idx=j;
															break;
														}
													}

													double tempf = 0;

													for(int l=0; l<n; l++){

														for(int j=1; j<11; j++){

															val=tempf+(10-j)*Math.Pow(10, (-val_idx-l));

															chk=stabilityCheckToyoda(mat_row, cp_max, tmp4, tmp5, tmp6, tmp7, tmp8, dr, dr, ds, dz, val);
															if(chk<1+everr) break;
														}

														tempf=val;
													}

													if(tempf<ref_min) ref_min=tempf;
												}
											}
										}
									}
								}
							}

							if(surfList.SelectRecSurf(jj).boundCon==10){// MPP (3D and 2D)

								// All four parameters, mck1 to mck4, must be positive for this
								// surface to contribute.
								tmp4=surfList.SelectRecSurf(jj).mck1;
								tmp5=surfList.SelectRecSurf(jj).mck2;
								tmp6=surfList.SelectRecSurf(jj).mck3;
								tmp7=surfList.SelectRecSurf(jj).mck4;

								if(tmp4>0 && tmp5>0 && tmp6>0 && tmp7>0){

									double cp_max;

									cp_max=Math.Max(cpxMax, Math.Max(cpyMax, cpzMax));

									if(calc2dCheckBox.Checked){
										for(int k=0; k<2; k++){
		        
											double dr=0, dz=0;
              
											if(surfXZ2dRadioButton.Checked){
												if(k==0){
													dr=tmp1;
													dz=tmp3;
												}else{
													dr=tmp3;
													dz=tmp1;
												}
											}
											if(surfYZ2dRadioButton.Checked){
												if(k==0){
													dr=tmp2;
													dz=tmp3;
												}else{
													dr=tmp3;
													dz=tmp2;
												}
											}
											if(surfXY2dRadioButton.Checked){
  											if(k==0){
  												dr=tmp1;
  												dz=tmp2;
  											}else{
  												dr=tmp2;
  												dz=tmp1;
  											}
  										}

											int n=8;
      
											for(int i=0; i<matConstList.Count; i++){
												double mat_row=matConstList.SelectMatConst(i).row;

												if(mat_row>0){

													double chk=0, val=0;
													int val_idx=0;

													for(int j=-20; j<21; j++){
														val=Math.Pow(10, -j);
														chk=stabilityCheckMPP2d(mat_row, cp_max, tmp4, tmp5, tmp6, tmp7, dr, dr, dz, val);
														if(chk<1+everr){
															val_idx=j;
															break;
														}
													}

													double tempf=0;

													for(int l=0; l<n; l++){

														for(int j=1; j<11; j++){

															val=tempf+(10-j)*Math.Pow(10, (-val_idx-l));

															chk=stabilityCheckMPP2d(mat_row, cp_max, tmp4, tmp5, tmp6, tmp7, dr, dr, dz, val);
															if(chk<1+everr) break;
														}

														tempf=val;
													}

													if(tempf<ref_min) ref_min=tempf;
												}
											}
										}
									}else{
										for(int k=0; k<3; k++){
		        
											double dr=0, ds=0, dz=0;
              
											if(k==0){
												dr=tmp1;
												ds=tmp2;
												dz=tmp3;
											}else if(k==1){
												dr=tmp2;
												ds=tmp3;
												dz=tmp1;
											}else if(k==2){
												dr=tmp3;
												ds=tmp1;
												dz=tmp2;
											}
      
											int n=8;
      
											for(int i=0; i<matConstList.Count; i++){
												double mat_row=matConstList.SelectMatConst(i).row;

												if(mat_row>0){

													double chk=0, val=0;
													int val_idx=0;

													for(int j=-20; j<21; j++){
														val=Math.Pow(10, -j);
														chk=stabilityCheckMPP(mat_row, cp_max, tmp4, tmp5, tmp6, tmp7, dr, dr, ds, dz, val);
														if(chk<1+everr){
															val_idx=j;
															break;
														}
													}

													double tempf=0;

													for(int l=0; l<n; l++){

														for(int j=1; j<11; j++){

															val=tempf+(10-j)*Math.Pow(10, (-val_idx-l));

															chk=stabilityCheckMPP(mat_row, cp_max, tmp4, tmp5, tmp6, tmp7, dr, dr, ds, dz, val);
															if(chk<1+everr) break;
														}

														tempf=val;
													}

													if(tempf<ref_min) ref_min=tempf;
												}
											}
										}
									}
								}
							}
						}
//////////////////////////////////////////////////////

						if(unitTime==0){
							// ref_min is scaled by unitTime: 0 multiplies it by 1e6, 1 by 1e3, and
							// 2 leaves it as is. Any other unitTime leaves the label unchanged.
							// {0:E} prints six decimals in exponent form.
							dtRefLabel.Text = string.Format("{0:E}", 1000000*ref_min);
						}else if(unitTime==1){
							dtRefLabel.Text = string.Format("{0:E}", 1000*ref_min);
						}else if(unitTime==2){
							dtRefLabel.Text = string.Format("{0:E}", ref_min);
						}
					}else{
						// This is the text {0:E} produces for zero, so a skipped estimate reads
						// like a zero result.
						dtRefLabel.Text="0.000000E+000";
					}
				}else{
					dtRefLabel.Text="0.000000E+000";
				}
			}else{
				dtRefLabel.Text="0.000000E+000";
			}
		}

		//-------------------------------------------------------------------------
		private double stabilityCheck2d(double row, double c11, double c22, double c12, double c66, double x11, double x22, double x12, double x66, double etax, double etay, double dx, double dy, double dt)
		{
			// Returns the largest eigenvalue modulus of a 5×5 complex matrix built for the trial
			// step dt. Arguments are in-plane pairs: for the XZ plane dtUpdate passes c33 as c22,
			// c55 as c66, etaz as etay and dz as dy.
			double dx1, dy1;
			double dxdt1, dydt1;
			double xexdt1, xyydt1;
			double c11dxdt1, c22dydt1;
			double c12dxdt1, c12dydt1;
			double c66dxdt1, c66dydt1;
			double cndt1, cndt2;
			double x11ndt1, x22ndt2;
			double x12ndt1, x12ndt2;
			double x66ndt1, x66ndt2;

			double max;

			// dx1 and dy1 are fixed at 2/dx and 2/dy and scale every spatial coupling, so halving
			// dx doubles those entries.
			dx1=2/dx;
			dy1=2/dy;

			// dxdt1 is dt·etax/(2·row); for example, dt=1e-6, etax=200 and row=1000 give 1e-7.
			dxdt1=dt/2/row*etax;
			dydt1=dt/2/row*etay;

			// For a non-negative factor a, (1-a)/(1+a) lies in (-1,1]: a=0.1 gives 0.9/1.1≈0.818,
			// and a=0 gives exactly 1.
			xexdt1=(1 - dxdt1)/(1 + dxdt1);
			xyydt1=(1 - dydt1)/(1 + dydt1);

			// Each term is dt·(c·(1-a) − 2·x·a)/(1+a), the stiffness scaled by the damping factor
			// and reduced by the x term; with a=0 it is simply dt·c.
			c11dxdt1 = dt*(c11*(1 - dxdt1) - 2*x11*dxdt1)/(1 + dxdt1);
			c22dydt1 = dt*(c22*(1 - dydt1) - 2*x22*dydt1)/(1 + dydt1);
      
			c12dxdt1 = dt*(c12*(1 - dxdt1) - 2*x12*dxdt1)/(1 + dxdt1);
			c12dydt1 = dt*(c12*(1 - dydt1) - 2*x12*dydt1)/(1 + dydt1);
      
			c66dxdt1 = dt*(c66*(1 - dxdt1) - 2*x66*dxdt1)/(1 + dxdt1);
			c66dydt1 = dt*(c66*(1 - dydt1) - 2*x66*dydt1)/(1 + dydt1);
      
			// The cndt terms are dt/row divided by (1+a); they couple rows 2 to 4 to columns 0 and
			// 1.
			cndt1 = dt/row/(1 + dxdt1);
			cndt2 = dt/row/(1 + dydt1);

			// The terms (c·dt² + x·dt)/row/(1+a) enter the block on columns 2 to 4 with a minus
			// sign, multiplied by two spatial factors.
			x11ndt1 = (c11*dt*dt + x11*dt)/row/(1 + dxdt1);
			x22ndt2 = (c22*dt*dt + x22*dt)/row/(1 + dydt1);
			x12ndt1 = (c12*dt*dt + x12*dt)/row/(1 + dxdt1);
			x12ndt2 = (c12*dt*dt + x12*dt)/row/(1 + dydt1);
			x66ndt1 = (c66*dt*dt + x66*dt)/row/(1 + dxdt1);
			x66ndt2 = (c66*dt*dt + x66*dt)/row/(1 + dydt1);

//////////////////////////////////

			double[,] mtx_ar=new double[5, 5];
			// The real and imaginary parts are kept in separate arrays. C# zero-fills new arrays,
			// so only the nonzero entries are assigned below.
			double[,] mtx_ai=new double[5, 5];

			// Rows 0 and 1 hold a real diagonal factor and purely imaginary couplings to columns 2
			// to 4.
			mtx_ar[0,0]=xexdt1;
			mtx_ai[0,2]=c11dxdt1*dx1;
			mtx_ai[0,3]=c12dxdt1*dx1;
			mtx_ai[0,4]=c66dxdt1*dy1;

			mtx_ar[1,1]=xyydt1;
			mtx_ai[1,2]=c12dydt1*dy1;
			mtx_ai[1,3]=c22dydt1*dy1;
			mtx_ai[1,4]=c66dydt1*dx1;

			// Rows 2 to 4 hold imaginary couplings to columns 0 and 1 and a real block on columns
			// 2 to 4.
			mtx_ai[2,0]=cndt1*dx1;
			mtx_ar[2,2]=1-x11ndt1*dx1*dx1;
			mtx_ar[2,3]=-x12ndt1*dx1*dx1;
			mtx_ar[2,4]=-x66ndt1*dx1*dy1;

			mtx_ai[3,1]=cndt2*dy1;
			mtx_ar[3,2]=-x12ndt2*dy1*dy1;
			mtx_ar[3,3]=1-x22ndt2*dy1*dy1;
			mtx_ar[3,4]=-x66ndt2*dx1*dy1;

			mtx_ai[4,0]=cndt1*dy1;
			mtx_ai[4,1]=cndt2*dx1;
			mtx_ar[4,2]=-(x11ndt1+x12ndt2)*dx1*dy1;
			mtx_ar[4,3]=-(x12ndt1+x22ndt2)*dx1*dy1;
			// The last diagonal entry combines the x66 terms of both axes: the y-denominator term
			// times dx1², and the x one times dy1².
			mtx_ar[4,4]=1-x66ndt2*dx1*dx1-x66ndt1*dy1*dy1;

/// eigen ///

			double[] mtx_w=new double[25];
			double[] mtx_v1=new double[25];
			double[] mtx_zr1=new double[5];
			double[] mtx_zi1=new double[5];
      
			// The matrix is flattened column by column, with mtx_w[5·i+j] = mtx_ar[j,i], because
			// LAPACK expects column-major storage; the imaginary parts fill mtx_v1 in the same
			// order.
			int inc=0;
      
			for(int i=0; i<5; i++){
				for(int j=0; j<5; j++){
					mtx_w[inc]=mtx_ar[j,i];
					mtx_v1[inc]=mtx_ai[j,i];
					inc=inc+1;
				}
			}

			// max starts at 0, so 0 is returned if zgeev throws before any eigenvalue is read.
			max = 0;

			try{
        // zgeev is LAPACK's complex general eigenvalue routine; the five eigenvalues are read back
        // from mtx_zr1 (real parts) and mtx_zi1 (imaginary parts).
        clapack_wrapper.Function.zgeev(5, mtx_w, mtx_v1, ref mtx_zr1, ref mtx_zi1);
        // Each eigenvalue's modulus is sqrt(re²+im²); for example, 0.6+0.8i has modulus 1, right
        // at the acceptance edge before everr.
        for(int i=0; i<5; i++){
          if( Math.Sqrt(mtx_zr1[i]*mtx_zr1[i]+mtx_zi1[i]*mtx_zi1[i])>max) max=Math.Sqrt(mtx_zr1[i]*mtx_zr1[i]+mtx_zi1[i]*mtx_zi1[i]);
        }
      }catch(clapack_wrapper.exception.ClwException){
        // A wrapper exception is reported in a message box, and max is returned as it stands.
        MessageBox.Show("Calculating stability condition failed (#22)", "CLAPACK Error" );
        return max;
      }

			return max;
		}
	}
}
