/*
 * Draws a 3D preview of a surface model with Managed Direct3D and lets the user steer the camera
 * with the keyboard and mouse. InitializeApplication must run first: it creates the device, the
 * font and the fixed-size vertex buffers, and it sets the starting camera. The Create*Vertex
 * methods then fill those buffers from a RecSurfList, the receive points and the source point.
 * MainLoop draws one frame per call and reports the camera back through its out parameters. The
 * input handlers and SettingCamera share the camera state, which is kept in two forms: the _lens*
 * floats and the pt0/pt1/vec1 objects.
 */
using System; 
using System.Collections.Generic; 
using System.Windows.Forms; 
using System.Drawing; 

using Microsoft.DirectX; 
using Microsoft.DirectX.Direct3D; 

namespace FDTD_INTERFACE{
	/// <summary>
	/// Owns the Direct3D device, the font and every vertex buffer, and releases them in Dispose.
	/// </summary>
	public class DispMain : IDisposable{
		#region フィールド
		
		/// <summary>
		/// Kept so SettingCamera can read the client size for the aspect ratio and MainLoop can
		/// close the window on an unrecoverable device state.
		/// </summary>
		DispForm _form;
		Device _device;
		Microsoft.DirectX.Direct3D.Font _font;
		/// <summary>
		/// Pressed state per key code, set by form_KeyDown and cleared by form_KeyUp; only codes
		/// below 256 are tracked.
		/// </summary>
		bool[] _keys = new bool[256];
		/// <summary>
		/// Last mouse position seen, used as the origin of every drag delta.
		/// </summary>
		Point _oldMousePoint = Point.Empty;

		float _lensClipNear;
		float _lensClipFar	= 10000.0f;

		// カメラの登録
		float _lensPosX, _lensPosY, _lensPosZ,
			_lensFocusX, _lensFocusY, _lensFocusZ;

		/// <summary>
		/// pt0 mirrors the camera position (_lensPos*) and pt1 the focus (_lensFocus*); vec1 is
		/// always recomputed as pt1 - pt0 after either changes, so vec1 points from the camera to
		/// the focus and its length is their distance.
		/// </summary>
		Point3D pt0 = new Point3D(); 
		Point3D pt1 = new Point3D(); 
		Vector3D vec1 = new Vector3D(); 
		/// <summary>
		/// Fixed world Z axis; the mouse handlers combine vec1 with it through the ^ operator to
		/// get the screen-aligned vectors vecX and vecY.
		/// </summary>
		Vector3D vec2 = new Vector3D(0, 0, 1); 
		Vector3D vecX = new Vector3D(); 
		Vector3D vecY = new Vector3D();

		// 頂点データ作成用
		int Col;
		/// <summary>
		/// Scratch values shared by the Create*Vertex methods and overwritten on each call; they
		/// carry no state between calls.
		/// </summary>
		double LX, LY, LZ, LL;
		float a, ra;
		float x, y, z;

		#endregion

		#region 登録イベント
		
		/// <summary>
		/// Called once from InitializeApplication; each further call would register the handlers
		/// again, so every input event would be applied twice.
		/// </summary>
		void CreateInputEvent(DispForm topLevelForm){
			topLevelForm.KeyDown += new KeyEventHandler(form_KeyDown);
			topLevelForm.KeyUp += new KeyEventHandler(form_KeyUp);
			topLevelForm.MouseMove += new MouseEventHandler(form_MouseMove);
			topLevelForm.MouseWheel += new MouseEventHandler(form_MouseWheel);
		}

		/// <summary>
		/// Each KeyDown, including the window's auto-repeat while a key is held, moves only the
		/// camera; the focus stays fixed.
		/// </summary>
		private void form_KeyDown(object sender, KeyEventArgs e){
			if((int)e.KeyCode < _keys.Length){
				_keys[(int)e.KeyCode] = true;
			}
			// Up moves the camera by 1/100 of vec1 toward the focus, and vec1 is then recomputed,
			// so the distance shrinks by 1% per step: 100, then 99, then 98.01.
			if(_keys[(int)System.Windows.Forms.Keys.Up]){
				_lensPosX += (float)(vec1.x * 1 / 100);
				_lensPosY += (float)(vec1.y * 1 / 100);
				_lensPosZ += (float)(vec1.z * 1 / 100);
					
				pt0.x = _lensPosX;
				pt0.y = _lensPosY;
				pt0.z = _lensPosZ;

				vec1 = pt1 - pt0;
			}
			// Down moves the camera away by 1% of the current distance: 100 becomes 101, then
			// 102.01.
			if(_keys[(int)System.Windows.Forms.Keys.Down]){
				_lensPosX += (float)(-vec1.x * 1 / 100);
				_lensPosY += (float)(-vec1.y * 1 / 100);
				_lensPosZ += (float)(-vec1.z * 1 / 100);
					
				pt0.x = _lensPosX;
				pt0.y = _lensPosY;
				pt0.z = _lensPosZ;

				vec1 = pt1 - pt0;			
			}
		}

		private void form_KeyUp(object sender, KeyEventArgs e){
			if((int)e.KeyCode < _keys.Length){
				_keys[(int)e.KeyCode] = false;
			}
		}

		/// <summary>
		/// Space plus a left drag pans, moving camera and focus together; a left drag alone moves
		/// only the camera around the fixed focus.
		/// </summary>
		private void form_MouseMove(object sender, MouseEventArgs e){
			if(_keys[(int)System.Windows.Forms.Keys.Space]){
				if(e.Button == System.Windows.Forms.MouseButtons.Left){
					// Recomputed on each move because vec1 changes whenever the camera moves.
					vecX = vec1 ^ vec2;		// 予めX軸単位ベクトルを求めておく
					vecY = vecX ^ vec1;		// 同時にY軸単位ベクトルも求めておく

					// The offset is (dx * vecX.Unit - dy * vecY.Unit) / 300, with dy subtracted
					// because screen Y grows downward; a 30-pixel horizontal drag shifts both
					// points by 0.1 along vecX.Unit.
					_lensPosX += (float)(vecX.Unit.x * (e.Location.X - _oldMousePoint.X)
					 	   - vecY.Unit.x * (e.Location.Y - _oldMousePoint.Y)) / 300.0f;
					_lensFocusX += (float)(vecX.Unit.x * (e.Location.X - _oldMousePoint.X)
						   - vecY.Unit.x * (e.Location.Y - _oldMousePoint.Y)) / 300.0f;

					_lensPosY += (float)(vecX.Unit.y * (e.Location.X - _oldMousePoint.X)
					 	   - vecY.Unit.y * (e.Location.Y - _oldMousePoint.Y)) / 300.0f;
					_lensFocusY += (float)(vecX.Unit.y * (e.Location.X - _oldMousePoint.X)
						   - vecY.Unit.y * (e.Location.Y - _oldMousePoint.Y)) / 300.0f;

					_lensPosZ += (float)(vecX.Unit.z * (e.Location.X - _oldMousePoint.X)
					 	   - vecY.Unit.z * (e.Location.Y - _oldMousePoint.Y)) / 300.0f;
					_lensFocusZ += (float)(vecX.Unit.z * (e.Location.X - _oldMousePoint.X)
						   - vecY.Unit.z * (e.Location.Y - _oldMousePoint.Y)) / 300.0f;

					pt0.x = _lensPosX;
					pt0.y = _lensPosY;
					pt0.z = _lensPosZ;

					pt1.x = _lensFocusX;
					pt1.y = _lensFocusY;
					pt1.z = _lensFocusZ;

					// Camera and focus moved by the same offset, so vec1 keeps its direction and
					// length.
					vec1 = pt1 - pt0;
				}
			}		
			else if(e.Button == System.Windows.Forms.MouseButtons.Left){
				// Drag distance becomes an angle at 1/300 radian per pixel; a 30-pixel drag to the
				// right gives xangle = -0.1.
				double cameraLength = vec1.Length;
				double xangle = -(e.Location.X - _oldMousePoint.X) / 300.0;
				double yangle = (e.Location.Y - _oldMousePoint.Y) / 300.0;
				
				// ベクトルの回転による，カメラウインドウの位置求め
				vecX = vec1 ^ vec2;		// 予めX軸単位ベクトルを求めておく
				vecY = vecX ^ vec1;		// 同時にY軸単位ベクトルも求めておく

				Vector3D lineX = new Vector3D();
				Vector3D rotVecX = new Vector3D();
				Vector3D lineY = new Vector3D();
				Vector3D rotVecY = new Vector3D();
				// lineX is -vec1 tilted toward vecX by tan(xangle) of the distance L, so it points
				// from the focus toward the camera turned by xangle; for xangle 0 it equals -vec1.
				lineX = cameraLength * Math.Tan(xangle) * vecX.Unit - vec1;
				// Adding vec1 turns the new position (focus + L * lineX.Unit) into an offset from
				// the current camera; with no motion this is -vec1 + vec1 = 0, so the camera does
				// not drift.
				rotVecX = cameraLength *lineX.Unit + vec1;

				// The same construction about vecY handles vertical motion; a purely horizontal or
				// vertical drag keeps the camera at distance L from the focus.
				lineY = cameraLength * Math.Tan(yangle) * vecY.Unit - vec1;
				rotVecY = cameraLength *lineY.Unit + vec1;

				// Both offsets are added, so a diagonal drag applies the horizontal and vertical
				// turns together.
				_lensPosX += (float)(rotVecX.x + rotVecY.x);
				_lensPosY += (float)(rotVecX.y + rotVecY.y);
				_lensPosZ += (float)(rotVecX.z + rotVecY.z);

				pt0.x = _lensPosX;
				pt0.y = _lensPosY;
				pt0.z = _lensPosZ;

				vec1 = pt1 - pt0;
			}
			// Updated on every move, even with no button down, so a new drag starts from the
			// current cursor position instead of jumping.
			_oldMousePoint = e.Location;
		}

		/// <summary>
		/// Moves the camera along vec1 by Delta/10000 of the current distance; one notch of 120
		/// moves 1.2% closer, and a negative Delta moves it away.
		/// </summary>
		private void form_MouseWheel(object sender, MouseEventArgs e){
			if(e.Delta != 0){
				_lensPosX += (float)(vec1.x * e.Delta / 10000);
				_lensPosY += (float)(vec1.y * e.Delta / 10000);
				_lensPosZ += (float)(vec1.z * e.Delta / 10000);
				
				pt0.x = _lensPosX;
				pt0.y = _lensPosY;
				pt0.z = _lensPosZ;

				vec1 = pt1 - pt0;
			}
		}

		#endregion

		#region デバイスやデータの初期化
		
		/// <summary>
		/// Windowed mode with a zero back-buffer size and Format.Unknown lets Direct3D take the
		/// size from the window and the format from the current display mode; the depth buffer is
		/// created automatically at 16 bits.
		/// </summary>
		private void CreateDevice(DispForm topLevelForm){
			PresentParameters presentParams = new PresentParameters();

			// 表示形式(ウインドウか?)
			presentParams.Windowed = true;
			// バッファの入れ替え
			presentParams.SwapEffect = SwapEffect.Discard;
			// 深度ステンシルを自動で作成させる
			presentParams.EnableAutoDepthStencil = true;			
			// 16ビットの深度バッファを使用する
			presentParams.AutoDepthStencilFormat = DepthFormat.D16;  
			presentParams.BackBufferWidth = 0;
			presentParams.BackBufferHeight = 0;
			presentParams.DeviceWindow = topLevelForm;
			presentParams.DeviceWindowHandle = topLevelForm.Handle;
			presentParams.BackBufferFormat = Format.Unknown;
			presentParams.BackBufferCount = 0;
			presentParams.MultiSample = MultiSampleType.None;
			presentParams.MultiSampleQuality = 0;
			presentParams.FullScreenRefreshRateInHz = 0;
			presentParams.PresentationInterval = PresentInterval.Default;
			presentParams.ForceNoMultiThreadedFlag = false;
			presentParams.PresentFlag = new PresentFlag();

			// Any DirectXException from the creation attempts passes to the caller, where
			// InitializeApplication reports it.
			try{
				CreateDevice(topLevelForm, presentParams);
			}
			catch(DirectXException d){
				throw d;	
			}
		}
		
		/// <summary>
		/// Tries three setups in order: hardware device with hardware vertex processing, hardware
		/// device with software vertex processing, then the reference device. Only the last failure
		/// reaches the caller. FpuPreserve stops Direct3D from lowering FPU precision, which
		/// matters because the camera and geometry math here uses doubles.
		/// </summary>
		private void CreateDevice(DispForm topLevelForm, PresentParameters presentationParameters){
			try{
				_device = new Device(0, DeviceType.Hardware, topLevelForm.Handle, 
					CreateFlags.HardwareVertexProcessing | CreateFlags.FpuPreserve, presentationParameters);
			}
			catch(DirectXException){
				try{
					_device = new Device(0, DeviceType.Hardware, topLevelForm.Handle, 
						CreateFlags.SoftwareVertexProcessing | CreateFlags.FpuPreserve, presentationParameters);
				}
				catch(DirectXException){
					try{
						_device = new Device(0, DeviceType.Reference, topLevelForm.Handle, 
							CreateFlags.SoftwareVertexProcessing | CreateFlags.FpuPreserve, presentationParameters);
					}
					catch (DirectXException d){
						throw d;
					}
				}
			}
		}

		#endregion

		#region フォント作成
		/// <summary>
		/// Needs _device to exist, so it runs after CreateDevice; the 12-pixel height matches the
		/// 12-pixel line spacing of the text in MainLoop.
		/// </summary>
		private void CreateFont(){
			try{
				FontDescription desc = new FontDescription();
				desc.Height = 12;
				desc.FaceName = "MS UI Gothic";
				_font = new Microsoft.DirectX.Direct3D.Font(_device, desc);
			}
			catch(DirectXException d){
				throw d;
			}
		}

		#endregion

		#region カメラのセッティング

		// カメラをうまいこと設置するやつ
		private void SettingCamera(){
			// Right-handed view with Z as the up axis, the same axis held in vec2; the projection
			// uses a 60-degree field of view and the window's current client aspect ratio.
			Vector3 pos = new Vector3(_lensPosX, _lensPosY, _lensPosZ);
			Vector3 lookAt = new Vector3(_lensFocusX, _lensFocusY, _lensFocusZ);
			Vector3 up = new Vector3(0.0f, 0.0f, 1.0f);
			_device.Transform.View = Matrix.LookAtRH(pos, lookAt, up);
			_device.Transform.Projection = Matrix.PerspectiveFovRH(
				Geometry.DegreeToRadian(60.0f), (float)_form.ClientSize.Width / _form.ClientSize.Height, _lensClipNear, _lensClipFar);
		}
		#endregion

		#region Direct3Dの初期化
		
		/// <summary>
		/// Order matters: the device must exist before the font, the render states and the buffers.
		/// Returns false after showing the error when device or font creation fails. The buffer
		/// sizes are fixed here from the counts passed in, and the Create*Vertex methods write into
		/// these buffers later.
		/// </summary>
		public bool InitializeApplication(DispForm topLevelForm,
			RecSurfList surfList,
			bool norm, Point3D cameraPosition, Point3D viewPosition,
		    List<receivePoint3D> rptList
			){

			_form = topLevelForm;
			CreateInputEvent(topLevelForm);	// 入力系のイベント登録

			try{
				CreateDevice(topLevelForm); // Direct3Dデバイスの作成
				CreateFont();	// フォント作成
			}
			catch(DirectXException d){
				MessageBox.Show(d.ToString(), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			// デバイスイベントを登録
			_device.DeviceLost += new EventHandler(device_DeviceLost);
			// Reset discards render states, so device_DeviceReset sets them again.
			_device.DeviceReset += new EventHandler(device_DeviceReset);

			// render stateを設定
			_device.RenderState.SourceBlend = Blend.SourceAlpha;
			_device.RenderState.DestinationBlend = Blend.InvSourceAlpha;
			_device.RenderState.AlphaBlendEnable = true;
			// Depth testing starts off here; device_DeviceReset turns it on.
			_device.RenderState.ZBufferEnable = false;
			_device.RenderState.ZBufferWriteEnable = true;
			_device.RenderState.Lighting = false;
			_device.RenderState.FillMode = FillMode.Solid;
			_device.RenderState.CullMode = Cull.None;

			// 頂点バッファを作成
			int surfSize = surfList.Count;

			// With no surfaces, no buffers except the axes are created, and MainLoop skips every
			// draw that needs them.
			if(surfSize > 0){
				// 面データ
				_surfVertexBuffer = new VertexBuffer(typeof(CustomVertex.PositionColored), 
					6 * surfSize, _device, 0, CustomVertex.PositionColored.Format, Pool.Managed);
				surfVertices = new CustomVertex.PositionColored[6 * surfSize];
				// 枠線データ
				_wireVertexBuffer = new VertexBuffer(typeof(CustomVertex.PositionColored), 
					8 * surfSize, _device, 0, CustomVertex.PositionColored.Format, Pool.Managed);
				wireVertices = new CustomVertex.PositionColored[8 * surfSize];
				// 法線データ
				_normVertexBuffer = new VertexBuffer(typeof(CustomVertex.PositionColored), 
					2 * surfSize, _device, 0, CustomVertex.PositionColored.Format, Pool.Managed);
				normVertices = new CustomVertex.PositionColored[2 * surfSize];

				// 励振点
				_sourceVertexBuffer = new VertexBuffer(typeof(CustomVertex.PositionColored),
					24, _device, 0, CustomVertex.PositionColored.Format, Pool.Managed);
				sourceVertices = new CustomVertex.PositionColored[24];

				// 受信点
				int rptSize = rptList.Count;
				// The receive buffer exists only when there were both surfaces and receive points
				// at this call.
				if(rptSize > 0){
					_receiveVertexBuffer = new VertexBuffer(
						typeof(CustomVertex.PositionColored), 24 * rptSize, _device, 0,
						CustomVertex.PositionColored.Format, Pool.Managed);
					receiveVertices = new CustomVertex.PositionColored[24 * rptSize];
				}
			}

			// The camera and focus are stored both as floats for SettingCamera and as pt0/pt1 for
			// the input handlers, and vec1 is derived last from the two points.
			_lensPosX = (float)cameraPosition.x;
			_lensPosY = (float)cameraPosition.y;
			_lensPosZ = (float)cameraPosition.z;
			pt0 = cameraPosition;
			
			_lensFocusX = (float)(viewPosition.x);
			_lensFocusY = (float)(viewPosition.y);
			_lensFocusZ = (float)(viewPosition.z);
			pt1 = viewPosition;
			vec1 = pt1 - pt0;

			return true;
		}
		
		// デバイスロスト時の処理
		private void device_DeviceLost(object sender, EventArgs e){
		}

		/// <summary>
		/// Direct3D restores default render states after a Reset, so the blending, lighting, fill
		/// and cull settings from initialization are applied again.
		/// </summary>
		private void device_DeviceReset(object sender, EventArgs e){
			// デバイスリセット
			_device.RenderState.SourceBlend = Blend.SourceAlpha;
			_device.RenderState.DestinationBlend = Blend.InvSourceAlpha;
			_device.RenderState.AlphaBlendEnable = true;
			_device.RenderState.ZBufferEnable = true;
			_device.RenderState.ZBufferWriteEnable = true;
			_device.RenderState.Lighting = false;
			_device.RenderState.FillMode = FillMode.Solid;
			_device.RenderState.CullMode = Cull.None;
		}
		#endregion

		#region 頂点データ作成

		// 面データ作成
		public void CreateSurfVertex(RecSurfList surfList, ListBox.SelectedIndexCollection checkedIndices){
			// Each quad pt0..pt3 becomes the triangles (pt0, pt1, pt3) and (pt1, pt2, pt3), all in
			// the surface's matColor. The array is resized to the current count, but the buffer
			// keeps the size set at initialization, so the count must not exceed the count given
			// then. _surfVertexBuffer must exist, so surfaces must have been present at
			// initialization.
			surfVertices = new CustomVertex.PositionColored[(surfList.Count *  6)];
			for(int i = 0; i < surfList.Count; i++){
				surfVertices[i *  6].X			= (float)surfList.SelectRecSurf(i).pt0.x;
				surfVertices[i *  6].Y			= (float)surfList.SelectRecSurf(i).pt0.y;
				surfVertices[i *  6].Z			= (float)surfList.SelectRecSurf(i).pt0.z;
				surfVertices[i *  6].Color		= surfList.SelectRecSurf(i).matColor;
				surfVertices[i *  6 + 1].X		= (float)surfList.SelectRecSurf(i).pt1.x;
				surfVertices[i *  6 + 1].Y		= (float)surfList.SelectRecSurf(i).pt1.y;
				surfVertices[i *  6 + 1].Z		= (float)surfList.SelectRecSurf(i).pt1.z;
				surfVertices[i *  6 + 1].Color	= surfList.SelectRecSurf(i).matColor;
				surfVertices[i *  6 + 2].X		= (float)surfList.SelectRecSurf(i).pt3.x;
				surfVertices[i *  6 + 2].Y		= (float)surfList.SelectRecSurf(i).pt3.y;
				surfVertices[i *  6 + 2].Z		= (float)surfList.SelectRecSurf(i).pt3.z;
				surfVertices[i *  6 + 2].Color	= surfList.SelectRecSurf(i).matColor;

				surfVertices[i *  6 + 3].X		= (float)surfList.SelectRecSurf(i).pt1.x;
				surfVertices[i *  6 + 3].Y		= (float)surfList.SelectRecSurf(i).pt1.y;
				surfVertices[i *  6 + 3].Z		= (float)surfList.SelectRecSurf(i).pt1.z;
				surfVertices[i *  6 + 3].Color	= surfList.SelectRecSurf(i).matColor;
				surfVertices[i *  6 + 4].X		= (float)surfList.SelectRecSurf(i).pt2.x;
				surfVertices[i *  6 + 4].Y		= (float)surfList.SelectRecSurf(i).pt2.y;
				surfVertices[i *  6 + 4].Z		= (float)surfList.SelectRecSurf(i).pt2.z;
				surfVertices[i *  6 + 4].Color	= surfList.SelectRecSurf(i).matColor;
				surfVertices[i *  6 + 5].X		= (float)surfList.SelectRecSurf(i).pt3.x;
				surfVertices[i *  6 + 5].Y		= (float)surfList.SelectRecSurf(i).pt3.y;
				surfVertices[i *  6 + 5].Z		= (float)surfList.SelectRecSurf(i).pt3.z;
				surfVertices[i *  6 + 5].Color	= surfList.SelectRecSurf(i).matColor;
			}
			// Offset 0 and size 0 lock the whole buffer; the array is copied in and the buffer
			// unlocked before the stream is disposed.
			using (GraphicsStream data = _surfVertexBuffer.Lock(0, 0, 0)){
				data.Write(surfVertices);
				_surfVertexBuffer.Unlock();
			}
		}

		// 枠線データ作成
		public void CreateWireVertex(RecSurfList surfList){
			// Eight vertices per quad form the four edges pt0-pt1, pt1-pt2, pt2-pt3 and pt3-pt0 as
			// separate line segments for the LineList draw.
			wireVertices = new CustomVertex.PositionColored[(surfList.Count * 8)];
			for(int i = 0; i < surfList.Count; i++){
				wireVertices[i * 8].X			= (float)surfList.SelectRecSurf(i).pt0.x;
				wireVertices[i * 8].Y			= (float)surfList.SelectRecSurf(i).pt0.y;
				wireVertices[i * 8].Z			= (float)surfList.SelectRecSurf(i).pt0.z;
				// Subtracting 33 << 24 lowers the alpha byte by 33; a fully opaque color with
				// alpha 255 becomes 222.
				wireVertices[i * 8].Color		= surfList.SelectRecSurf(i).matColor - (33 << 24);
				wireVertices[i * 8 + 1].X		= (float)surfList.SelectRecSurf(i).pt1.x;
				wireVertices[i * 8 + 1].Y		= (float)surfList.SelectRecSurf(i).pt1.y;
				wireVertices[i * 8 + 1].Z		= (float)surfList.SelectRecSurf(i).pt1.z;
				wireVertices[i * 8 + 1].Color	= surfList.SelectRecSurf(i).matColor - (33 << 24);
				wireVertices[i * 8 + 2].X		= (float)surfList.SelectRecSurf(i).pt1.x;
				wireVertices[i * 8 + 2].Y		= (float)surfList.SelectRecSurf(i).pt1.y;
				wireVertices[i * 8 + 2].Z		= (float)surfList.SelectRecSurf(i).pt1.z;
				wireVertices[i * 8 + 2].Color	= surfList.SelectRecSurf(i).matColor - (33 << 24);			
				wireVertices[i * 8 + 3].X		= (float)surfList.SelectRecSurf(i).pt2.x;
				wireVertices[i * 8 + 3].Y		= (float)surfList.SelectRecSurf(i).pt2.y;
				wireVertices[i * 8 + 3].Z		= (float)surfList.SelectRecSurf(i).pt2.z;
				wireVertices[i * 8 + 3].Color	= surfList.SelectRecSurf(i).matColor - (33 << 24);
				wireVertices[i * 8 + 4].X		= (float)surfList.SelectRecSurf(i).pt2.x;
				wireVertices[i * 8 + 4].Y		= (float)surfList.SelectRecSurf(i).pt2.y;
				wireVertices[i * 8 + 4].Z		= (float)surfList.SelectRecSurf(i).pt2.z;
				wireVertices[i * 8 + 4].Color	= surfList.SelectRecSurf(i).matColor - (33 << 24);				
				wireVertices[i * 8 + 5].X		= (float)surfList.SelectRecSurf(i).pt3.x;
				wireVertices[i * 8 + 5].Y		= (float)surfList.SelectRecSurf(i).pt3.y;
				wireVertices[i * 8 + 5].Z		= (float)surfList.SelectRecSurf(i).pt3.z;
				wireVertices[i * 8 + 5].Color	= surfList.SelectRecSurf(i).matColor - (33 << 24);
				wireVertices[i * 8 + 6].X		= (float)surfList.SelectRecSurf(i).pt3.x;
				wireVertices[i * 8 + 6].Y		= (float)surfList.SelectRecSurf(i).pt3.y;
				wireVertices[i * 8 + 6].Z		= (float)surfList.SelectRecSurf(i).pt3.z;
				wireVertices[i * 8 + 6].Color	= surfList.SelectRecSurf(i).matColor - (33 << 24);				
				wireVertices[i * 8 + 7].X		= (float)surfList.SelectRecSurf(i).pt0.x;
				wireVertices[i * 8 + 7].Y		= (float)surfList.SelectRecSurf(i).pt0.y;
				wireVertices[i * 8 + 7].Z		= (float)surfList.SelectRecSurf(i).pt0.z;
				wireVertices[i * 8 + 7].Color	= surfList.SelectRecSurf(i).matColor - (33 << 24);
			}
			using (GraphicsStream data = _wireVertexBuffer.Lock(0, 0, 0)){
				data.Write(wireVertices);
				_wireVertexBuffer.Unlock();
			}
		}

		// 法線情報
		public void CreateNormVertex(RecSurfList surfList){
			// 長さを求める
			LX = surfList.maxX - surfList.minX;
			LY = surfList.maxY - surfList.minY;
			LZ = surfList.maxZ - surfList.minZ;

			LL = (Math.Max(Math.Max(LX, LY), LZ)) / 20;

			normVertices = new CustomVertex.PositionColored[(surfList.Count * 2)];
			for(int i = 0; i < surfList.Count; i++){
				// Each normal is a segment from the surface's gravPoint along norm.Unit, starting
				// in the surface color and ending in black.
				normVertices[i * 2].X			= (float)surfList.SelectRecSurf(i).gravPoint.x;
				normVertices[i * 2].Y			= (float)surfList.SelectRecSurf(i).gravPoint.y;
				normVertices[i * 2].Z			= (float)surfList.SelectRecSurf(i).gravPoint.z;
				normVertices[i * 2].Color		= surfList.SelectRecSurf(i).matColor;
				normVertices[i * 2 + 1].X		= (float)surfList.SelectRecSurf(i).gravPoint.x + (float)(surfList.SelectRecSurf(i).norm.Unit.x * LL);
				normVertices[i * 2 + 1].Y		= (float)surfList.SelectRecSurf(i).gravPoint.y + (float)(surfList.SelectRecSurf(i).norm.Unit.y * LL);
				normVertices[i * 2 + 1].Z		= (float)surfList.SelectRecSurf(i).gravPoint.z + (float)(surfList.SelectRecSurf(i).norm.Unit.z * LL);
				normVertices[i * 2 + 1].Color	= System.Drawing.Color.FromArgb(255, 0, 0, 0).ToArgb();
			}

			using (GraphicsStream data = _normVertexBuffer.Lock(0, 0, 0)){
				data.Write(normVertices);
				_normVertexBuffer.Unlock();
			}
		}

		// 受信点データ作成
		public void CreateReceiveVertex(RecSurfList surfList, List<receivePoint3D> rptList){
			// 長さを求める
			LX = surfList.maxX - surfList.minX;
			LY = surfList.maxY - surfList.minY;
			LZ = surfList.maxZ - surfList.minZ;

			// 150分の1と、その√2倍
			a = (float)((Math.Max(Math.Max(LX, LY), LZ)) / 150);
			ra = (float)(Math.Sqrt(2) * a);

			// Each point gets an octahedron of eight triangles (24 vertices). The four corners
			// (x±a, y±a, z) lie ra from the center, the same distance as the apexes at z±ra, so
			// all six tips are equally far from the point. receiveVertices is not resized here, so
			// rptList must not hold more points than at initialization.
			Col = Color.DarkBlue.ToArgb();
			int INCOUNT= rptList.Count;
			for(int k = 0; k < INCOUNT; k++){
				x = (float)rptList[k].pt.x;
				y = (float)rptList[k].pt.y;
				z = (float)rptList[k].pt.z;
				receiveVertices[k * 24] = new CustomVertex.PositionColored(x , y, z + ra, Col);
				receiveVertices[k * 24 + 1] = new CustomVertex.PositionColored(x + a, y + a, z, Col);
				receiveVertices[k * 24 + 2] = new CustomVertex.PositionColored(x + a, y - a, z, Col);
				receiveVertices[k * 24 + 3] = new CustomVertex.PositionColored(x , y, z + ra, Col);
				receiveVertices[k * 24 + 4] = new CustomVertex.PositionColored(x + a, y - a, z, Col);
				receiveVertices[k * 24 + 5] = new CustomVertex.PositionColored(x - a, y - a, z, Col);
				receiveVertices[k * 24 + 6] = new CustomVertex.PositionColored(x , y, z + ra, Col);
				receiveVertices[k * 24 + 7] = new CustomVertex.PositionColored(x - a, y - a, z, Col);
				receiveVertices[k * 24 + 8] = new CustomVertex.PositionColored(x - a, y + a, z, Col);
				receiveVertices[k * 24 + 9] = new CustomVertex.PositionColored(x , y, z + ra, Col);
				receiveVertices[k * 24 + 10] = new CustomVertex.PositionColored(x - a, y + a, z, Col);
				receiveVertices[k * 24 + 11] = new CustomVertex.PositionColored(x + a, y + a, z, Col);
				receiveVertices[k * 24 + 12] = new CustomVertex.PositionColored(x , y, z - ra, Col);
				receiveVertices[k * 24 + 13] = new CustomVertex.PositionColored(x + a, y + a, z, Col);
				receiveVertices[k * 24 + 14] = new CustomVertex.PositionColored(x + a, y - a, z, Col);
				receiveVertices[k * 24 + 15] = new CustomVertex.PositionColored(x , y, z - ra, Col);
				receiveVertices[k * 24 + 16] = new CustomVertex.PositionColored(x + a, y - a, z, Col);
				receiveVertices[k * 24 + 17] = new CustomVertex.PositionColored(x - a, y - a, z, Col);
				receiveVertices[k * 24 + 18] = new CustomVertex.PositionColored(x , y, z - ra, Col);
				receiveVertices[k * 24 + 19] = new CustomVertex.PositionColored(x - a, y - a, z, Col);
				receiveVertices[k * 24 + 20] = new CustomVertex.PositionColored(x - a, y + a, z, Col);
				receiveVertices[k * 24 + 21] = new CustomVertex.PositionColored(x , y, z - ra, Col);
				receiveVertices[k * 24 + 22] = new CustomVertex.PositionColored(x - a, y + a, z, Col);
				receiveVertices[k * 24 + 23] = new CustomVertex.PositionColored(x + a, y + a, z, Col);
			}
			// _receiveVertexBuffer exists only if both surfaces and receive points were present at
			// initialization.
			using (GraphicsStream data = _receiveVertexBuffer.Lock(0, 0, 0)){
				data.Write(receiveVertices);
				_receiveVertexBuffer.Unlock();
			}
		}

		// 励振点データ作成
		public void CreateSourceVertex(RecSurfList surfList, Point3D sourcePoint){
			LX = surfList.maxX - surfList.minX;
			LY = surfList.maxY - surfList.minY;
			LZ = surfList.maxZ - surfList.minZ;

			a = (float)((Math.Max(Math.Max(LX, LY), LZ)) / 150);
			ra = (float)(Math.Sqrt(2) * a);

			x = (float)(sourcePoint.x);
			y = (float)(sourcePoint.y);
			z = (float)(sourcePoint.z);
			Col = Color.DarkRed.ToArgb();
			sourceVertices[0] = new CustomVertex.PositionColored(x , y, z + ra, Col);
			sourceVertices[1] = new CustomVertex.PositionColored(x + a, y + a, z, Col);
			sourceVertices[2] = new CustomVertex.PositionColored(x + a, y - a, z, Col);
			sourceVertices[3] = new CustomVertex.PositionColored(x , y, z + ra, Col);
			sourceVertices[4] = new CustomVertex.PositionColored(x + a, y - a, z, Col);
			sourceVertices[5] = new CustomVertex.PositionColored(x - a, y - a, z, Col);
			sourceVertices[6] = new CustomVertex.PositionColored(x , y, z + ra, Col);
			sourceVertices[7] = new CustomVertex.PositionColored(x - a, y - a, z, Col);
			sourceVertices[8] = new CustomVertex.PositionColored(x - a, y + a, z, Col);
			sourceVertices[9] = new CustomVertex.PositionColored(x , y, z + ra, Col);
			sourceVertices[10] = new CustomVertex.PositionColored(x - a, y + a, z, Col);
			sourceVertices[11] = new CustomVertex.PositionColored(x + a, y + a, z, Col);
			sourceVertices[12] = new CustomVertex.PositionColored(x , y, z - ra, Col);
			sourceVertices[13] = new CustomVertex.PositionColored(x + a, y + a, z, Col);
			sourceVertices[14] = new CustomVertex.PositionColored(x + a, y - a, z, Col);
			sourceVertices[15] = new CustomVertex.PositionColored(x , y, z - ra, Col);
			sourceVertices[16] = new CustomVertex.PositionColored(x + a, y - a, z, Col);
			sourceVertices[17] = new CustomVertex.PositionColored(x - a, y - a, z, Col);
			sourceVertices[18] = new CustomVertex.PositionColored(x , y, z - ra, Col);
			sourceVertices[19] = new CustomVertex.PositionColored(x - a, y - a, z, Col);
			sourceVertices[20] = new CustomVertex.PositionColored(x - a, y + a, z, Col);
			sourceVertices[21] = new CustomVertex.PositionColored(x , y, z - ra, Col);
			sourceVertices[22] = new CustomVertex.PositionColored(x - a, y + a, z, Col);
			sourceVertices[23] = new CustomVertex.PositionColored(x + a, y + a, z, Col);

			using (GraphicsStream data = _sourceVertexBuffer.Lock(0, 0, 0)){
				data.Write(sourceVertices);
				_sourceVertexBuffer.Unlock();
			}
		}
		//xyz軸の作成
		public void CreateXYZLineVertex(){
			
			// Creates a new buffer on each call and replaces the field. Three segments, each 10000
			// units long, run from the origin along +X (red), +Y (blue) and +Z (green), matching
			// the legend drawn in MainLoop.
			_xyzLineVertexBuffer = new VertexBuffer(
				typeof(CustomVertex.PositionColored), 6, _device, 0, 
				CustomVertex.PositionColored.Format, Pool.Managed);

			using (GraphicsStream data = _xyzLineVertexBuffer.Lock(0, 0, 0)){
				data.Write(new CustomVertex.PositionColored(0.0f, 0.0f, 0.0f, System.Drawing.Color.Red.ToArgb()));
				data.Write(new CustomVertex.PositionColored(10000.0f, 0.0f, 0.0f, System.Drawing.Color.Red.ToArgb()));
				data.Write(new CustomVertex.PositionColored(0.0f, 0.0f, 0.0f, System.Drawing.Color.Blue.ToArgb()));
				data.Write(new CustomVertex.PositionColored(0.0f, 10000.0f, 0.0f, System.Drawing.Color.Blue.ToArgb()));
				data.Write(new CustomVertex.PositionColored(0.0f, 0.0f, 0.0f, System.Drawing.Color.Green.ToArgb()));
				data.Write(new CustomVertex.PositionColored(0.0f, 0.0f, 10000.0f, System.Drawing.Color.Green.ToArgb()));
				_xyzLineVertexBuffer.Unlock();
			}
			
		}
		#endregion

		#region 描画に必要なもの
		
		/// <summary>
		/// Buffers in Pool.Managed and the arrays copied into them; they stay null until
		/// InitializeApplication or CreateXYZLineVertex creates them.
		/// </summary>
		public VertexBuffer _surfVertexBuffer = null;
		public CustomVertex.PositionColored[] surfVertices = null;
		VertexBuffer _wireVertexBuffer = null;
		CustomVertex.PositionColored[] wireVertices = null;
		public VertexBuffer _normVertexBuffer = null;
		public CustomVertex.PositionColored[] normVertices = null;
		VertexBuffer _sourceVertexBuffer = null;
		CustomVertex.PositionColored[] sourceVertices = null;
		VertexBuffer _receiveVertexBuffer = null;
		CustomVertex.PositionColored[] receiveVertices = null;
		VertexBuffer _xyzLineVertexBuffer = null;
		
		#endregion

		#region メインループでの描画

		/// <summary>
		/// The out parameters return the camera and focus points after any input handled since the
		/// last frame; C# requires them to be assigned on every return path, including the early
		/// ones.
		/// </summary>
		public void MainLoop(
			RecSurfList surfList, ListBox.SelectedIndexCollection checkedIndices, bool norm,
			Point3D sourcePoint, List<receivePoint3D> rptList,
			out Point3D cameraPt, out Point3D viewPt
			){

			// デバイス状態チェック
			int i;
			// A lost device cannot be drawn to. While it is still lost, the frame is skipped after
			// a short sleep. Once it can be reset, Reset is called with the current parameters and
			// drawing continues. Any other code closes the form.
			if(_device.CheckCooperativeLevel(out i) == false){
				switch((ResultCode)i){
					case ResultCode.DeviceLost:
						// デバイスをロストしているが復元はまだ使えない
						System.Threading.Thread.Sleep(10); 
						// 更新して終了
						cameraPt = pt0;
						viewPt = pt1;
						return;
					case ResultCode.DeviceNotReset:
						// フォーカスを失っている、デバイスは正しい状態
						_device.Reset(new PresentParameters[] { _device.PresentationParameters });
						break;
					// ここより以下は予期せぬエラーなので、フォームを閉じて終了
					default:
						cameraPt = pt0;
						viewPt = pt1;
						_form.Close();	// 強制終了
						return;
				}
			}

			// カメラのセッティング
			SettingCamera();
			// Reported after SettingCamera so the caller gets the same camera that this frame
			// uses.
			cameraPt = pt0;
			viewPt = pt1;

			// 描画処理
			_device.Clear(
				ClearFlags.Target | ClearFlags.ZBuffer, Color.White, 1.0f, 0
				);
			
			_device.BeginScene();
			_device.VertexFormat = CustomVertex.PositionColored.Format;
			_device.SetStreamSource(0, _xyzLineVertexBuffer, 0);
			// Axes are drawn first and in every frame, so CreateXYZLineVertex must have been
			// called before the first MainLoop.
			_device.DrawPrimitives(PrimitiveType.LineList, 0, 3);
			int surfSize = surfList.Count;
			if(surfSize > 0){
				_device.SetStreamSource(0, _surfVertexBuffer, 0); 
				// Primitive counts follow the vertex layout: 2 triangles and 4 lines per surface,
				// 1 normal line per surface, 8 triangles per marker.
				_device.DrawPrimitives(PrimitiveType.TriangleList, 0, 2 * surfSize);
				_device.SetStreamSource(0, _wireVertexBuffer, 0);
				_device.DrawPrimitives(PrimitiveType.LineList, 0, 4 * surfSize);
				if(norm){
					_device.SetStreamSource(0, _normVertexBuffer, 0);
					_device.DrawPrimitives(PrimitiveType.LineList, 0, surfSize);
				}

				int INCOUNT = rptList.Count;
				// Uses the current rptList count, which must match the points written by
				// CreateReceiveVertex.
				if(INCOUNT > 0){
					_device.SetStreamSource(0, _receiveVertexBuffer, 0);
					_device.DrawPrimitives(PrimitiveType.TriangleList, 0, 8 * INCOUNT);
				}
				
				_device.SetStreamSource(0, _sourceVertexBuffer, 0);
				_device.DrawPrimitives(PrimitiveType.TriangleList, 0, 8);
			}
			
			
			// 凡例を表示
			_font.DrawText(null, " x Axis : Red", 0, 6, Color.Red);
			_font.DrawText(null, " y Axis : Blue", 0, 18, Color.Blue);
			_font.DrawText(null, " z Axis : Green", 0, 30, Color.Green);

			// カメラ座標
			_font.DrawText(null, " Camera Position", 0, 54, Color.Black);
			_font.DrawText(null, " x : " + _lensPosX, 0, 66, Color.Black);
			_font.DrawText(null, " y : " + _lensPosY, 0, 78, Color.Black);
			_font.DrawText(null, " z : " + _lensPosZ, 0, 90, Color.Black);
			
			_font.DrawText(null, " Focus Position", 0, 114, Color.Black);
			_font.DrawText(null, " x : " + _lensFocusX, 0, 126, Color.Black);
			_font.DrawText(null, " y : " + _lensFocusY, 0, 138, Color.Black);
			_font.DrawText(null, " z : " + _lensFocusZ, 0, 150, Color.Black);
			
			_device.EndScene();

			// A failed Present is ignored; the next MainLoop call detects a lost device through
			// CheckCooperativeLevel.
			try{
				_device.Present();
			}
			catch(DeviceLostException){/* 続行 */}
			catch(GraphicsException){/* 続行 */}
		}

		#endregion

		#region 後始末
		
		/// <summary>
		/// Buffers and font are released before the device they were created on; null checks cover
		/// resources that were never created, such as when initialization failed or there were no
		/// surfaces.
		/// </summary>
		public void Dispose(){
			if(_xyzLineVertexBuffer != null){
				_xyzLineVertexBuffer.Dispose();
			}
			if(_receiveVertexBuffer != null){
				_receiveVertexBuffer.Dispose();
			}
			if(_sourceVertexBuffer != null){
				_sourceVertexBuffer.Dispose();
			}
			if(_normVertexBuffer != null){
				_normVertexBuffer.Dispose();
			}
			if(_wireVertexBuffer != null){
				_wireVertexBuffer.Dispose();
			}
			if(_surfVertexBuffer != null){
				_surfVertexBuffer.Dispose();
			}
			// フォントの解放
			if(_font != null){
				_font.Dispose();
			}
			// デバイス解放
			if(_device != null){
				_device.Dispose();
			}
		}

		#endregion
	}
}
