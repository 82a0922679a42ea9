/*
 * Handles the source and calculation controls of the main form: flipping surface normals,
 * switching the form's controls on or off as a group, and turning source text boxes and radio
 * buttons into stored source parameters. The text handlers parse into the shared field tmp, scale
 * it by the current unit index (unitLength, unitFreq or unitTime), and write the result into
 * sourcePoint, mul, at or t0. The radio handlers set sourceSel and unit labels. Both then call
 * allUpdate, and the parameter handlers call sourceUpdate before it. Edits that move the source
 * are wrapped in closeDXFDisp and reopenDXFDisp with refocus set. The sourceParamChanging and
 * changingSelectedItems flags suppress this work while they are set.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace FDTD_INTERFACE{
    /// <summary>
    /// MainForm の概要の説明です。
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form{
        /// <summary>
        /// For each selected surface, the difference pt2 - pt3 decides which flip routine runs. If
        /// its length is below err, the surface goes to normChangeTri; otherwise it goes to
        /// normChangeRec. For example, pt2 = (1,0,0) and pt3 = (1,0,0) give a length of 0, so the
        /// triangle routine is used. The display is closed before any surface is changed and
        /// reopened with refocus set afterwards.
        /// </summary>
        private void normChangeButton_Click(object sender, System.EventArgs e){//法線ベクトルの向きを変える
            closeDXFDisp();
            Point3D tmp3d=new Point3D();
            Vector3D vec;
            foreach(int sel in this.SurfListListBox.SelectedIndices){
                // SelectRecSurf is called with the same index each time, so both points and the
                // flip call act on the surface at position sel of surfList. This relies on the
                // list box order matching surfList's order.
                vec=this.surfList.SelectRecSurf(sel).pt2-this.surfList.SelectRecSurf(sel).pt3;
                if(vec.Length<err){
                    this.surfList.SelectRecSurf(sel).normChangeTri();
                }
                else{
                    this.surfList.SelectRecSurf(sel).normChangeRec();
                }
            }
            refocus=true;
            reopenDXFDisp();
        }
        /// <summary>
        /// Sets Enabled to false on the form's menus, buttons and input boxes so nothing can be
        /// edited while it is in effect. The boundary parameter boxes are switched off whichever
        /// boundary radio button is checked; allControlEnabled is the counterpart.
        /// </summary>
        private void allControlDisabled(bool expor){//計算中などに無効化する処理
            fileMenu.Enabled=false;normMenu.Enabled=false;dispMenu.Enabled=false;helpMenu.Enabled=false;
            openButton.Enabled=false;saveCurrentButton.Enabled=false;//上部のボタン
            saveButton.Enabled=false;importButton.Enabled=false;normButton.Enabled=false;dispToolButton.Enabled=false;helpEnToolButton.Enabled=false;helpJpToolButton.Enabled=false;
            SurfListListBox.Enabled=false;MatListListBox.Enabled=false;dispToolButton.Enabled=false;
            // The calculate button is disabled only when expor is true. With expor false it keeps
            // whatever state it already had.
            if(expor){calcToolButton.Enabled=false;}

            NormCheckBox.Enabled=false;//法線の法則性チェックチェックボックス
            checkFileCheckBox.Enabled=false;checkRptCheckBox.Enabled=false;//チェック時にファイルに出力するのかどうか

            b0RadioButton.Enabled=false;b1RadioButton.Enabled=false;b2RadioButton.Enabled=false;b3RadioButton.Enabled=false;//境界の選択b0-4はFDTD用にしかない、実際移したらそれは下で無効化
            b4RadioButton.Enabled=false;b5RadioButton.Enabled=false;b6RadioButton.Enabled=false;b7RadioButton.Enabled=false;b8RadioButton.Enabled=false;
            b9RadioButton.Enabled=false;b10RadioButton.Enabled=false;
            pmlLTextBox.Enabled=false;PMLConfigButton.Enabled=false;
            frTextBox.Enabled=false;sdTextBox.Enabled=false;
            ziTextBox.Enabled=false;
            m1TextBox.Enabled=false;m2TextBox.Enabled=false;m3TextBox.Enabled=false;
            c1TextBox.Enabled=false;c2TextBox.Enabled=false;
            k1TextBox.Enabled=false;k2TextBox.Enabled=false;
            mppDTextBox.Enabled=false;mppPTextBox.Enabled=false;mppTTextBox.Enabled=false;
            mppSDTextBox.Enabled=false;
            //下記はFDTD特有の物で、モード追加でこちらを使わない場合は無効化する
            wallbackedRadioButton.Enabled=false;transmissionRadioButton.Enabled=false;
            GALinearRadioButton.Enabled=false;GAdBRadioButton.Enabled=false;GACombiRadioButton.Enabled=false;
            GAReadButton.Enabled=false;GAConfigButton.Enabled=false;GASearchButton.Enabled=false;
            GACheckButton.Enabled=false;GAImportButton.Enabled=false;GAExportButton.Enabled=false;
            m1GATextBox.Enabled=false;m2GATextBox.Enabled=false;m3GATextBox.Enabled=false;
            c1GATextBox.Enabled=false;c2GATextBox.Enabled=false;k1GATextBox.Enabled=false;k2GATextBox.Enabled=false;

            lengthMicromRadioButton.Enabled=false;lengthMmRadioButton.Enabled=false;lengthMRadioButton.Enabled=false;//単位の選択
            timeMicrosRadioButton.Enabled=false;timeMsRadioButton.Enabled=false;timeSRadioButton.Enabled=false;
            freqHzRadioButton.Enabled=false;freqKHzRadioButton.Enabled=false;freqMHzRadioButton.Enabled=false;
            minFreqTextBox.Enabled=false;maxFreqTextBox.Enabled=false;//表示の際の最大・最小主に表示物の物理量の最大最小指定
            dtTextBox.Enabled=false;tmaxTextBox.Enabled=false;dtLimit.Enabled=false;
            timeskipTextBox.Enabled=false;

            //グリッド(解析格子)用のボタン郡
            xGridComboBox.Enabled=false;yGridComboBox.Enabled=false;zGridComboBox.Enabled=false;//選択場所
            xGridRadioButton.Enabled=false;yGridRadioButton.Enabled=false;zGridRadioButton.Enabled=false;//グリッドの方向
            iniPointTextBox.Enabled=false;endPointTextBox.Enabled=false;deltaTextBox.Enabled=false;
            gridAddButton.Enabled=false;gridDelButton.Enabled=false;gridAllDelButton.Enabled=false;
            calc2dCheckBox.Enabled=false;
            surfYZ2dRadioButton.Enabled=false;surfXZ2dRadioButton.Enabled=false;surfXY2dRadioButton.Enabled=false;
            Surf2dTextBox.Enabled=false;

            //下記は物性値選択用
            rowTextBox.Enabled=false;
            exTextBox.Enabled=false;eyTextBox.Enabled=false;ezTextBox.Enabled=false;
            gyzTextBox.Enabled=false;gzxTextBox.Enabled=false;gxyTextBox.Enabled=false;
            pyzTextBox.Enabled=false;pzxTextBox.Enabled=false;pxyTextBox.Enabled=false;
            c11TextBox.Enabled=false;c22TextBox.Enabled=false;c33TextBox.Enabled=false;
            c12TextBox.Enabled=false;c13TextBox.Enabled=false;c23TextBox.Enabled=false;
            c44TextBox.Enabled=false;c55TextBox.Enabled=false;c66TextBox.Enabled=false;
            x11TextBox.Enabled=false;x22TextBox.Enabled=false;x33TextBox.Enabled=false;
            x12TextBox.Enabled=false;x13TextBox.Enabled=false;x23TextBox.Enabled=false;
            x44TextBox.Enabled=false;x55TextBox.Enabled=false;x66TextBox.Enabled=false;
            matComboBox.Enabled=false;etaxTextBox.Enabled=false;etayTextBox.Enabled=false;etazTextBox.Enabled=false;
            dbmTextBox.Enabled=false;dbmFreqTextBox.Enabled=false;
            lossfactorTextBox.Enabled=false;lossfactorFreqTextBox.Enabled=false;
            eUpdateButton.Enabled=false;gUpdateButton.Enabled=false;pUpdateButton.Enabled=false;

            //受信波形の位置指定、受信波形表示用
            receiveXTextBox.Enabled=false;receiveYTextBox.Enabled=false;receiveZTextBox.Enabled=false;
            s0RadioButton.Enabled=false;s1RadioButton.Enabled=false;s2RadioButton.Enabled=false;s3RadioButton.Enabled=false;s4RadioButton.Enabled =false;
            s5RadioButton.Enabled=false;s6RadioButton.Enabled=false;s7RadioButton.Enabled=false;s8RadioButton.Enabled=false;s9RadioButton.Enabled =false;
            receiveComboBox.Enabled=false;receiveAddButton.Enabled=false;receiveDelButton.Enabled=false;

            //下記は切断面描画用
            surfYZRadioButton.Enabled=false;surfXZRadioButton.Enabled=false;surfXYRadioButton.Enabled=false;
            surfComboBox.Enabled=false;surfAddButton.Enabled=false;surfDelButton.Enabled=false;
            SurfTextBox.Enabled=false;dframeTextBox.Enabled=false;
            surfAllDelButton.Enabled=false;
            receiveAllDelButton.Enabled=false;

            //下記は解析結果出力用
            matlabparaviewRadioButton.Enabled=false;matlabRadioButton.Enabled=false;paraviewRadioButton.Enabled=false;
            dpframeTextBox.Enabled=false;
            ratioTextBox.Enabled=false;
            //下記は受信波形の向き・位置・波源の選択
            ssRadioButton.Enabled=false;xpRadioButton.Enabled=false;xmRadioButton.Enabled=false;
            ypRadioButton.Enabled=false;ymRadioButton.Enabled=false;zpRadioButton.Enabled=false;zmRadioButton.Enabled=false;
            sourceXTextBox.Enabled=false;sourceYTextBox.Enabled=false;sourceZTextBox.Enabled=false;
            sourceMulTextBox.Enabled=false;sourceAtTextBox.Enabled=false;sourceT0TextBox.Enabled=false;
            sourceOpenButton.Enabled=false;gaussianButton.Enabled=false;iplsButton.Enabled=false;sineButton.Enabled=false;
            distexCheckBox.Enabled=false;
            surfMultiRptButton.Enabled=false;
            circMultiRptButton.Enabled=false;
            fibonacciMultiRptButton.Enabled=false;

            calc2dCheckBox.Enabled=false;
            surfYZ2dRadioButton.Enabled=false;surfXZ2dRadioButton.Enabled=false;surfXY2dRadioButton.Enabled=false;
            Surf2dTextBox.Enabled=false;
        }
        /// <summary>
        /// Reverses allControlDisabled, but not symmetrically. Every general control is enabled.
        /// The boundary parameter boxes are enabled only for the boundary type whose radio button
        /// is checked, so the others keep their previous state. After allControlDisabled, that
        /// state is disabled.
        /// </summary>
        private void allControlEnabled(bool expor){//静止時の処理
            fileMenu.Enabled=true;normMenu.Enabled=true;dispMenu.Enabled=true;helpMenu.Enabled=true;
            openButton.Enabled=true;saveCurrentButton.Enabled=true;
            saveButton.Enabled=true;importButton.Enabled=true;normButton.Enabled=true;dispToolButton.Enabled=true;helpEnToolButton.Enabled=true;helpJpToolButton.Enabled=true;
            SurfListListBox.Enabled=true;MatListListBox.Enabled=true;dispToolButton.Enabled=true;
            // As in allControlDisabled, calcToolButton changes only when expor is true, so both
            // calls should be given the same expor to restore it.
            if(expor){calcToolButton.Enabled=true;}

            NormCheckBox.Enabled=true;
            checkFileCheckBox.Enabled=true;checkRptCheckBox.Enabled=true;

            b0RadioButton.Enabled=true;b1RadioButton.Enabled=true;b2RadioButton.Enabled=true;b3RadioButton.Enabled=true;
            b4RadioButton.Enabled=true;b5RadioButton.Enabled=true;b6RadioButton.Enabled=true;b7RadioButton.Enabled=true;b8RadioButton.Enabled=true;
            b9RadioButton.Enabled=true;b10RadioButton.Enabled=true;
            // Only the first checked radio button in this chain takes effect. b1 enables the PML
            // length box and config button, b6 enables fr/sd, b7 enables zi, b8 and b9 enable the
            // m/c/k boxes, and b10 enables the mpp boxes. With b0 or b2 to b5 checked, none of
            // these boxes are enabled here.
            if(this.b1RadioButton.Checked){pmlLTextBox.Enabled=true;PMLConfigButton.Enabled=true;}
            else if(this.b6RadioButton.Checked){frTextBox.Enabled=true;sdTextBox.Enabled=true;}
            else if(this.b7RadioButton.Checked){ziTextBox.Enabled=true;}
            else if(this.b8RadioButton.Checked){
                // With b8 checked, m3TextBox is not enabled, unlike the b9 branch below. For
                // example, after allControlDisabled followed by allControlEnabled with b8 checked,
                // m1, m2, c1, c2, k1 and k2 are editable, but m3 stays disabled.
                m1TextBox.Enabled=true;m2TextBox.Enabled=true;
                c1TextBox.Enabled=true;c2TextBox.Enabled=true;
                k1TextBox.Enabled=true;k2TextBox.Enabled=true;
            }
            else if(this.b9RadioButton.Checked){
                // The b9 branch differs from b8 only by also enabling m3TextBox.
                m1TextBox.Enabled=true;m2TextBox.Enabled=true;m3TextBox.Enabled=true;
                c1TextBox.Enabled=true;c2TextBox.Enabled=true;
                k1TextBox.Enabled=true;k2TextBox.Enabled=true;
            }
            else if(this.b10RadioButton.Checked){
                mppDTextBox.Enabled=true;mppPTextBox.Enabled=true;mppTTextBox.Enabled=true;
                mppSDTextBox.Enabled=true;
            }
            wallbackedRadioButton.Enabled=true;transmissionRadioButton.Enabled=true;
            GALinearRadioButton.Enabled=true;GAdBRadioButton.Enabled=true;GACombiRadioButton.Enabled=true;
            GAReadButton.Enabled=true;GAConfigButton.Enabled=true;GASearchButton.Enabled=true;
            GACheckButton.Enabled=true;GAImportButton.Enabled=true;GAExportButton.Enabled=true;
            m1GATextBox.Enabled=true;m2GATextBox.Enabled=true;m3GATextBox.Enabled=true;
            c1GATextBox.Enabled=true;c2GATextBox.Enabled=true;k1GATextBox.Enabled=true;k2GATextBox.Enabled=true;

            lengthMicromRadioButton.Enabled=true;lengthMmRadioButton.Enabled=true;lengthMRadioButton.Enabled=true;
            timeMicrosRadioButton.Enabled=true;timeMsRadioButton.Enabled=true;timeSRadioButton.Enabled=true;
            freqHzRadioButton.Enabled=true;freqKHzRadioButton.Enabled=true;freqMHzRadioButton.Enabled=true;
            minFreqTextBox.Enabled=true;maxFreqTextBox.Enabled=true;
            dtTextBox.Enabled=true;tmaxTextBox.Enabled=true;dtLimit.Enabled=true;
            timeskipTextBox.Enabled=true;

            xGridComboBox.Enabled=true;yGridComboBox.Enabled=true;zGridComboBox.Enabled=true;
            xGridRadioButton.Enabled=true;yGridRadioButton.Enabled=true;zGridRadioButton.Enabled=true;
            iniPointTextBox.Enabled=true;endPointTextBox.Enabled=true;deltaTextBox.Enabled=true;
            gridAddButton.Enabled=true;gridDelButton.Enabled=true;gridAllDelButton.Enabled=true;
            calc2dCheckBox.Enabled=true;
            surfYZ2dRadioButton.Enabled=true;surfXZ2dRadioButton.Enabled=true;surfXY2dRadioButton.Enabled=true;
            Surf2dTextBox.Enabled=true;

            rowTextBox.Enabled=true;
            exTextBox.Enabled=true;eyTextBox.Enabled=true;ezTextBox.Enabled=true;
            gyzTextBox.Enabled=true;gzxTextBox.Enabled=true;gxyTextBox.Enabled=true;
            pyzTextBox.Enabled=true;pzxTextBox.Enabled=true;pxyTextBox.Enabled=true;
            c11TextBox.Enabled=true;c22TextBox.Enabled=true;c33TextBox.Enabled=true;
            c12TextBox.Enabled=true;c13TextBox.Enabled=true;c23TextBox.Enabled=true;
            c44TextBox.Enabled=true;c55TextBox.Enabled=true;c66TextBox.Enabled=true;
            x11TextBox.Enabled=true;x22TextBox.Enabled=true;x33TextBox.Enabled=true;
            x12TextBox.Enabled=true;x13TextBox.Enabled=true;x23TextBox.Enabled=true;
            x44TextBox.Enabled=true;x55TextBox.Enabled=true;x66TextBox.Enabled=true;
            matComboBox.Enabled=true;etaxTextBox.Enabled=true;etayTextBox.Enabled=true;etazTextBox.Enabled=true;
            dbmTextBox.Enabled=true;dbmFreqTextBox.Enabled=true;
            lossfactorTextBox.Enabled=true;lossfactorFreqTextBox.Enabled=true;
            eUpdateButton.Enabled=true;gUpdateButton.Enabled=true;pUpdateButton.Enabled=true;
            receiveXTextBox.Enabled=true;receiveYTextBox.Enabled=true;receiveZTextBox.Enabled=true;
            s0RadioButton.Enabled=true;s1RadioButton.Enabled=true;s2RadioButton.Enabled=true;s3RadioButton.Enabled=true;s4RadioButton.Enabled =true;
            s5RadioButton.Enabled=true;s6RadioButton.Enabled=true;s7RadioButton.Enabled=true;s8RadioButton.Enabled=true;s9RadioButton.Enabled =true;
            receiveComboBox.Enabled=true;receiveAddButton.Enabled=true;receiveDelButton.Enabled=true;

            surfYZRadioButton.Enabled=true;surfXZRadioButton.Enabled=true;surfXYRadioButton.Enabled=true;
            surfComboBox.Enabled=true;surfAddButton.Enabled=true;surfDelButton.Enabled=true;
            SurfTextBox.Enabled=true;dframeTextBox.Enabled=true;
            surfAllDelButton.Enabled=true;
            receiveAllDelButton.Enabled=true;

            matlabparaviewRadioButton.Enabled=true;matlabRadioButton.Enabled=true;paraviewRadioButton.Enabled=true;
            dpframeTextBox.Enabled=true;
            ratioTextBox.Enabled=true;
            ssRadioButton.Enabled=true;xpRadioButton.Enabled=true;xmRadioButton.Enabled=true;
            ypRadioButton.Enabled=true;ymRadioButton.Enabled=true;zpRadioButton.Enabled=true;zmRadioButton.Enabled=true;
            sourceXTextBox.Enabled=true;sourceYTextBox.Enabled=true;sourceZTextBox.Enabled=true;
            sourceMulTextBox.Enabled=true;sourceAtTextBox.Enabled=true;sourceT0TextBox.Enabled=true;
            sourceOpenButton.Enabled=true;gaussianButton.Enabled=true;iplsButton.Enabled=true;sineButton.Enabled=true;
            distexCheckBox.Enabled=true;
            surfMultiRptButton.Enabled=true;
            circMultiRptButton.Enabled=true;
            fibonacciMultiRptButton.Enabled=true;

            calc2dCheckBox.Enabled=true;
            surfYZ2dRadioButton.Enabled=true;surfXZ2dRadioButton.Enabled=true;surfXY2dRadioButton.Enabled=true;
            Surf2dTextBox.Enabled=true;
        }
        
        /// <summary>
        /// This handler does not parse dtTextBox itself. It only calls sourceUpdate and then
        /// allUpdate, and it skips both while sourceParamChanging is true.
        /// </summary>
        private void dtTextBox_TextChanged(object sender, System.EventArgs e){//時間刻み幅、FDTDのみ
            if(!sourceParamChanging){
                sourceUpdate();
                allUpdate();
            }
        }
        /// <summary>
        /// Same pattern as the dt handler: the text is not read here, and the updates are skipped
        /// while sourceParamChanging is set.
        /// </summary>
        private void tmaxTextBox_TextChanged(object sender, System.EventArgs e){//最大時間、FDTDのみ
            if(!sourceParamChanging){
                sourceUpdate();
                allUpdate();
            }
        }
        
        /// <summary>
        /// Parses into the class field tmp and converts by unitLength. Index 0 divides by
        /// 1,000,000, index 1 divides by 1000, and any other index uses the value as typed. For
        /// example, "25" with unitLength 1 stores 0.025 in sourcePoint.x. Text that does not parse,
        /// or any edit made while changingSelectedItems is true, leaves the coordinate and display
        /// untouched.
        /// </summary>
        private void sourceXTextBox_TextChanged(object sender, System.EventArgs e){//波源のx座標
            if(!this.changingSelectedItems&&double.TryParse(this.sourceXTextBox.Text,out tmp)){
                if(unitLength==0){tmp/=1000000;}
                else if(this.unitLength==1){tmp/=1000;}

                // When correctsourceflag is set, the display is not closed first but is still
                // reopened below. The flag is cleared after allUpdate, so it affects only the one
                // edit in progress.
                if(!correctsourceflag){
                    closeDXFDisp();
                }
                sourcePoint.x=tmp;

                allUpdate();
                if(correctsourceflag){correctsourceflag=false;}
                refocus=true;
                reopenDXFDisp();
            }
        }
        /// <summary>
        /// Same parsing, unit scaling and display handling as the x handler, but writes
        /// sourcePoint.y. For example, "300" with unitLength 0 stores 0.0003.
        /// </summary>
        private void sourceYTextBox_TextChanged(object sender, System.EventArgs e){//波源のy座標
            if(!changingSelectedItems&&double.TryParse(this.sourceYTextBox.Text,out tmp)){
                if(unitLength==0){tmp/=1000000;}
                else if(this.unitLength==1){tmp/=1000;}
                
                if(!correctsourceflag){
                    closeDXFDisp();
                }
                sourcePoint.y=tmp;

                allUpdate();
                if(correctsourceflag){correctsourceflag=false;}
                refocus=true;
                reopenDXFDisp();
            }
        }
        /// <summary>
        /// Same as the x and y handlers but for sourcePoint.z. Any unitLength other than 0 or 1
        /// stores the typed value unscaled.
        /// </summary>
        private void sourceZTextBox_TextChanged(object sender, System.EventArgs e){//波源のz座標
            if(!changingSelectedItems&&double.TryParse(sourceZTextBox.Text,out tmp)){
                if(unitLength==0){tmp/=1000000;}
                else if(unitLength==1){tmp/=1000;}
                
                if(!correctsourceflag){
                    closeDXFDisp();
                }
                sourcePoint.z=tmp;

                allUpdate();
                if(correctsourceflag){correctsourceflag=false;}
                refocus=true;
                reopenDXFDisp();
            }
        }
        /// <summary>
        /// Negative or unparsable text is ignored, and mul keeps its old value. For signalType 2,
        /// the value is scaled by unitFreq: 1 gives ×1, 2 gives ×1000 and 3 gives ×1,000,000. For
        /// example, "3" with unitFreq 2 gives mul = 3000. Any other unitFreq leaves mul unassigned.
        /// For other signal types the typed value is stored as is.
        /// </summary>
        private void sourceMulTextBox_TextChanged(object sender, System.EventArgs e){//入力パルスの振幅
            if(double.TryParse(sourceMulTextBox.Text,out tmp)&&tmp>=0){
                if(signalType==2){
                    if(this.unitFreq==1){mul=tmp;}
                    else if(unitFreq==2){mul=tmp*1000;}
                    else if(unitFreq==3){mul=tmp*1000000;}
                }
                else{
                    mul=tmp;
                }

                // Recalculation happens only when sourceParamChanging is false. When it is true,
                // mul is still updated, but sourceUpdate and allUpdate are left for later.
                if(!sourceParamChanging){
                    sourceUpdate();
                    allUpdate();
                } 
            }
        }
        /// <summary>
        /// Works like the amplitude handler, but the frequency scaling applies when signalType is 2
        /// or 3. For example, "1.5" with signalType 3 and unitFreq 3 gives at = 1,500,000. Negative
        /// or unparsable input is ignored.
        /// </summary>
        private void sourceAtTextBox_TextChanged(object sender, System.EventArgs e){//入力パルスによって異なる係数
            if(double.TryParse(sourceAtTextBox.Text,out tmp)&&tmp>=0){
                if(signalType==2||signalType==3){
                    if(unitFreq==1){at=tmp;}
                    else if(unitFreq==2){at=tmp*1000;}
                    else if(unitFreq==3){at=tmp*1000000;}
                }
                else{
                    at=tmp;
                }

                if(!sourceParamChanging){
                    sourceUpdate();
                    allUpdate();
                }
            }
        }
        /// <summary>
        /// Converts by unitTime: 0 divides by 1,000,000, 1 divides by 1000, and 2 keeps the value.
        /// For example, "5" with unitTime 1 gives t0 = 0.005. Unlike the length handlers, an
        /// unrecognised unitTime leaves t0 unassigned rather than storing the raw value.
        /// </summary>
        private void sourceT0TextBox_TextChanged(object sender, System.EventArgs e){//入力パルスによって異なる係数
            if(double.TryParse(sourceT0TextBox.Text,out tmp)&&tmp>=0){
                if(unitTime==0){t0=tmp/1000000;}
                else if(unitTime==1){t0=tmp/1000;}
                else if(unitTime==2){t0=tmp;}
                
                if(!sourceParamChanging){
                    sourceUpdate();
                    allUpdate();
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when it is unchecked, so
        /// allUpdate runs in either case. Selecting it sets sourceSel to 0 and forces
        /// distexCheckBox off and disabled. Moving to any other source type re-enables that
        /// checkbox through the else branch.
        /// </summary>
        private void ssRadioButton_CheckedChanged(object sender, System.EventArgs e){//応力の入力選択
            if(ssRadioButton.Checked){
                sourceSel=0;
                yUnitLabel.Text="[N/m^2]";
                // The amplitude unit label changes only for signalType 1 or 3. For other signal
                // types mulUnitLabel keeps its current text, while yUnitLabel is always updated.
                if(signalType==1||signalType==3){
                    mulUnitLabel.Text="[N/m^2]";
                }
                distexCheckBox.Checked=false;
                distexCheckBox.Enabled=false;
            }
            else{
                distexCheckBox.Enabled=true;
            }
            allUpdate();
        }
        /// <summary>
        /// The six force buttons map to sourceSel values as follows: xp = 1, xm = 2, yp = 3, ym =
        /// 4, zp = 5, zm = 6. None of them touch distexCheckBox; it becomes enabled again through
        /// the stress button's unchecked branch.
        /// </summary>
        private void xpRadioButton_CheckedChanged(object sender, System.EventArgs e){//力の入力選択
            if(xpRadioButton.Checked){
                sourceSel=1;
                yUnitLabel.Text="[N]";
                if(signalType==1||signalType==3){
                    mulUnitLabel.Text="[N]";
                }
            }
            allUpdate();
        }
        /// <summary>
        /// Same as the xp handler, but selects sourceSel 2.
        /// </summary>
        private void xmRadioButton_CheckedChanged(object sender, System.EventArgs e){//力の入力選択
            if(xmRadioButton.Checked){
                sourceSel=2;
                yUnitLabel.Text="[N]";
                if(signalType==1||signalType==3){
                    mulUnitLabel.Text="[N]";
                }
            }
            allUpdate();
        }
        /// <summary>
        /// Same as the xp handler, but selects sourceSel 3.
        /// </summary>
        private void ypRadioButton_CheckedChanged(object sender, System.EventArgs e){//力の入力選択
            if(ypRadioButton.Checked){
                sourceSel=3;
                yUnitLabel.Text="[N]";
                if(signalType==1||signalType==3){
                    mulUnitLabel.Text="[N]";
                }
            }
            allUpdate();
        }
        /// <summary>
        /// Same as the xp handler, but selects sourceSel 4.
        /// </summary>
        private void ymRadioButton_CheckedChanged(object sender, System.EventArgs e){//力の入力選択
            if(ymRadioButton.Checked){
                sourceSel=4;
                yUnitLabel.Text="[N]";
                if(signalType==1||signalType==3){
                    mulUnitLabel.Text="[N]";
                }
            }
            allUpdate();
        }
        /// <summary>
        /// Same as the xp handler, but selects sourceSel 5.
        /// </summary>
        private void zpRadioButton_CheckedChanged(object sender, System.EventArgs e){//力の入力選択
            if(zpRadioButton.Checked){
                sourceSel=5;
                yUnitLabel.Text="[N]";
                if(signalType==1||signalType==3){
                    mulUnitLabel.Text="[N]";
                }
            }
            allUpdate();
        }
        /// <summary>
        /// Same as the xp handler, but selects sourceSel 6.
        /// </summary>
        private void zmRadioButton_CheckedChanged(object sender, System.EventArgs e){//力の入力選択
            if(zmRadioButton.Checked){
                sourceSel=6;
                yUnitLabel.Text="[N]";
                if(signalType==1||signalType==3){
                    mulUnitLabel.Text="[N]";
                }
            }
            allUpdate();
        }
        /// <summary>
        /// Scans from index 1 and replaces the best value only on a strictly greater element, so
        /// tmpt is the first index of the maximum. For example, {2, 5, 5, 1} gives tmp = 5 and tmpt
        /// = 1. A null or empty array returns 0 and 0, which the caller cannot tell apart from a
        /// real maximum of 0 at index 0.
        /// </summary>
        private void double_array_max(double [] tin, out double tmp, out int tmpt){//double配列型の配列の正の方向の最大値を探す
            if(tin!=null&&tin.Length>0){
                tmp=tin[0];
                tmpt=0;
                for(int i=1;i<tin.Length;i++){
                    if(tin[i]>tmp){tmp=tin[i];tmpt=i;}
                }
            }
            else{tmp=0;tmpt=0;}
        }
        /// <summary>
        /// The mirror of double_array_max using a strict less-than, so the first occurrence of the
        /// minimum wins. For example, {3, -1, -1} gives tmp = -1 and tmpt = 1. Null or empty input
        /// also yields 0 and 0.
        /// </summary>
        private void double_array_min(double [] tin, out double tmp, out int tmpt){//double配列型の配列の負の方向の最小値を探す
            if(tin!=null&&tin.Length>0){
                tmp=tin[0];
                tmpt=0;
                for(int i=1;i<tin.Length;i++){
                    if(tin[i]<tmp){tmp=tin[i];tmpt=i;}
                }
            }
            else{tmp=0;tmpt=0;}
        }
    }
}
