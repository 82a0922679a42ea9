// Stand-in for the Managed DirectX renderer (Microsoft.DirectX.Direct3D namespace). It draws
// nothing: the drawing calls do nothing, the device is always usable, and the values the code
// hands over (render states, transforms, vertices) are kept as given. It holds only what the
// designer's 3D view (DispMain.cs, MainForm.FftAndViewer.cs) uses.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D{
	public class GraphicsException : DirectXException{
	}

	public class DeviceLostException : GraphicsException{
	}

	public class Device : IDisposable{
		PresentParameters _presentationParameters;

		public Device(int adapter, DeviceType deviceType, IntPtr renderWindowHandle, CreateFlags behaviorFlags,
			params PresentParameters[] presentationParameters){
			_presentationParameters = presentationParameters[0];
			RenderState = new RenderStateManager();
			Transform = new Transforms();
		}

#pragma warning disable 67	// never raised: this device is never lost
		public event EventHandler DeviceLost;
		public event EventHandler DeviceReset;
#pragma warning restore 67

		public RenderStateManager RenderState { get; }
		public Transforms Transform { get; }
		public VertexFormats VertexFormat { get; set; }
		public PresentParameters PresentationParameters { get { return _presentationParameters; } }

		/// <summary>
		/// Always reports the device usable (result 0, S_OK).
		/// </summary>
		public bool CheckCooperativeLevel(out int result){
			result = 0;
			return true;
		}

		public void Reset(params PresentParameters[] presentationParameters){
		}

		public void Clear(ClearFlags flags, Color color, float zdepth, int stencil){
		}

		public void BeginScene(){
		}

		public void EndScene(){
		}

		public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes){
		}

		public void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount){
		}

		public void Present(){
		}

		public void Dispose(){
		}
	}

	public class RenderStateManager{
		public Blend SourceBlend { get; set; }
		public Blend DestinationBlend { get; set; }
		public bool AlphaBlendEnable { get; set; }
		public bool ZBufferEnable { get; set; }
		public bool ZBufferWriteEnable { get; set; }
		public bool Lighting { get; set; }
		public FillMode FillMode { get; set; }
		public Cull CullMode { get; set; }
	}

	public class Transforms{
		public Matrix View { get; set; }
		public Matrix Projection { get; set; }
	}

	public class PresentParameters{
		public bool Windowed { get; set; }
		public SwapEffect SwapEffect { get; set; }
		public bool EnableAutoDepthStencil { get; set; }
		public DepthFormat AutoDepthStencilFormat { get; set; }
		public int BackBufferWidth { get; set; }
		public int BackBufferHeight { get; set; }
		public Control DeviceWindow { get; set; }
		public IntPtr DeviceWindowHandle { get; set; }
		public Format BackBufferFormat { get; set; }
		public int BackBufferCount { get; set; }
		public MultiSampleType MultiSample { get; set; }
		public int MultiSampleQuality { get; set; }
		public int FullScreenRefreshRateInHz { get; set; }
		public PresentInterval PresentationInterval { get; set; }
		public bool ForceNoMultiThreadedFlag { get; set; }
		public PresentFlag PresentFlag { get; set; }
	}

	/// <summary>
	/// Holds numVerts vertices of typeVertexType; Lock hands out a stream that writes into them.
	/// </summary>
	public class VertexBuffer : IDisposable{
		Array _vertices;

		public VertexBuffer(Type typeVertexType, int numVerts, Device device, Usage usage, VertexFormats vertexFormat, Pool pool){
			_vertices = Array.CreateInstance(typeVertexType, numVerts);
		}

		/// <summary>
		/// offsetToLock is in bytes; a sizeToLock of 0 locks the rest of the buffer.
		/// </summary>
		public GraphicsStream Lock(int offsetToLock, int sizeToLock, LockFlags flags){
			return new GraphicsStream(_vertices, offsetToLock / Marshal.SizeOf(_vertices.GetType().GetElementType()));
		}

		public void Unlock(){
		}

		public void Dispose(){
		}
	}

	public sealed class CustomVertex{
		public struct PositionColored{
			public const VertexFormats Format = (VertexFormats)0x042;	// position | diffuse colour
			public float X, Y, Z;
			public int Color;

			public PositionColored(float xvalue, float yvalue, float zvalue, int c){
				X = xvalue;
				Y = yvalue;
				Z = zvalue;
				Color = c;
			}
		}
	}

	public struct FontDescription{
		public int Height { get; set; }
		public string FaceName { get; set; }
	}

	public class Font : IDisposable{
		public Font(Device device, FontDescription description){
		}

		public void DrawText(object sprite, string text, int x, int y, Color color){
		}

		public void Dispose(){
		}
	}

	public sealed class Geometry{
		public static float DegreeToRadian(float degree){
			return (float)(degree * Math.PI / 180.0);
		}
	}
}
